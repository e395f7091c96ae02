using Teigha.Colors;
using Teigha.DatabaseServices;

namespace AddOnCMDTools
{
    internal static class MyUtils
    {
        /// <summary>
        /// Gets the layer of that name, or creates it with the ACI colour, in the caller's
        /// transaction.
        /// </summary>
        public static ObjectId EnsureLayer(Database db, Transaction tr, string name, short aci)
        {
            LayerTable layers = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
            if (layers.Has(name))
                return layers[name];

            layers.UpgradeOpen();
            LayerTableRecord layer = new LayerTableRecord
            {
                Name = name,
                Color = Color.FromColorIndex(ColorMethod.ByAci, aci)
            };
            ObjectId layerId = layers.Add(layer);
            tr.AddNewlyCreatedDBObject(layer, true);
            return layerId;
        }
    }
}
