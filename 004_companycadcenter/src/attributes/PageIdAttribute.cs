/*
 * Holds the PageIds value that marks a page class or struct; CenterViewModel.GoTo reads it to
 * cache and select pages.
 */
using System;

namespace company.cad.center.attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class PageIdAttribute : Attribute
    {
        public PageIdAttribute(PageIds pageId)
        {
            PageId = pageId;
        }

        public PageIds PageId { get; private set; }
    };
}
