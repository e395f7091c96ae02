/*
 * Wraps a native token-group list. All items are copied into a managed array on construction,
 * GetModelAt builds a model for one index using fixed background colours, and Dispose returns the
 * list to DestroyTokenGroupsList.
 */
using System;
using System.Windows.Media;
using company.cad.virtual_licenses.extensions;
using company.cad.virtual_licenses.models;

namespace company.cad.virtual_licenses.adapters
{
    internal class TokensGroupListAdapter : IDisposable
    {
        private TokensGroupStructList _list;
        private TokensGroupStruct[] _groups;

        public TokensGroupListAdapter(TokensGroupStructList groups)
        {
            _list = groups;
            DeserializeGroups();
        }

        public int Count
        {
            get
            {
                return _groups.Length;
            }
        }

        #region IDisposable

        public void Dispose()
        {
            // Skips the native call when ItemsPtr is zero, so a list without an items array is
            // never passed back.
            if (_list.ItemsPtr != IntPtr.Zero)
            {
                VirtualLicenseGUI_DLL.DestroyTokenGroupsList(ref _list);
            }
        }

        #endregion;

        public TokensGroupModel GetModelAt(int index)
        {
            if (index < 0 || index >= _groups.Length)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            TokensGroupAdapter converter = new TokensGroupAdapter(_groups[index]);
            converter.DefaultBackgroundColor = Colors.White;
            // Light grey marks groups with no available licences and white marks the rest;
            // TokensGroupAdapter makes that choice based on the licence count.
            converter.EmptyGroupBackgroundColor = Color.FromRgb(224, 224, 224);
            return converter.GetModel();
        }

        private void DeserializeGroups()
        {
            _groups = _list.ItemsPtr.ToArray<TokensGroupStruct>((int)_list.Count);
        }
    }
}
