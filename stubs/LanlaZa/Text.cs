// Stand-in for the CAD program's .NET API (Teigha.DatabaseServices): texts, block references and
// the other entities that hold text (leaders, dimensions, tolerances, tables).
// A TEXT justified other than left/baseline is placed by its alignment point, as in the CAD
// program; its position then follows the alignment point.
using System.Collections;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    public enum TextHorizontalMode
    {
        TextLeft = 0,
        TextCenter = 1,
        TextRight = 2
    }

    public enum TextVerticalMode
    {
        TextBase = 0,
        TextBottom = 1,
        TextVerticalMid = 2,
        TextTop = 3
    }

    public enum AttachmentPoint
    {
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 3,
        MiddleLeft = 4,
        MiddleCenter = 5,
        MiddleRight = 6,
        BottomLeft = 7,
        BottomCenter = 8,
        BottomRight = 9,
        BaseLeft = 10
    }

    public class DBText : Entity
    {
        private Point3d _position;

        public string TextString { get; set; } = "";
        public double Height { get; set; } = 2.5;
        public double Rotation { get; set; }
        public TextHorizontalMode HorizontalMode { get; set; }
        public TextVerticalMode VerticalMode { get; set; }
        public Point3d AlignmentPoint { get; set; }
        public ObjectId TextStyleId { get; set; }
        public override string DxfName => "TEXT";

        private bool IsLeftBase => HorizontalMode == TextHorizontalMode.TextLeft && VerticalMode == TextVerticalMode.TextBase;

        public Point3d Position
        {
            get => IsLeftBase ? _position : AlignmentPoint;
            set => _position = value;
        }

        public AttachmentPoint Justify
        {
            get => VerticalMode == TextVerticalMode.TextBase ? AttachmentPoint.BaseLeft
                : (AttachmentPoint)((3 - (int)VerticalMode) * 3 + (int)HorizontalMode + 1);
            set
            {
                if (value == AttachmentPoint.BaseLeft)
                {
                    HorizontalMode = TextHorizontalMode.TextLeft;
                    VerticalMode = TextVerticalMode.TextBase;
                    return;
                }
                int i = (int)value - 1;
                HorizontalMode = (TextHorizontalMode)(i % 3);
                VerticalMode = (TextVerticalMode)(3 - i / 3);
            }
        }

        public override string ToString() =>
            $"\"{TextString}\" at {Position} height {Height:0.####} rotation {Rotation:0.####} justify {Justify}";
    }

    /// <summary>The value of a block attribute, named by its tag.</summary>
    public class AttributeReference : DBText
    {
        public string Tag { get; set; } = "";
    }

    public class MText : Entity
    {
        public string Contents { get; set; } = "";
        /// <summary>The contents without paragraph codes.</summary>
        public string Text => Contents.Replace("\\P", "\n");
        public Point3d Location { get; set; }
        public double TextHeight { get; set; } = 2.5;
        public double Rotation { get; set; }
        public AttachmentPoint Attachment { get; set; } = AttachmentPoint.TopLeft;

        public override string ToString() =>
            $"\"{Contents}\" at {Location} height {TextHeight:0.####} rotation {Rotation:0.####} attachment {Attachment}";
    }

    public class BlockReference : Entity
    {
        public BlockReference(Point3d position, ObjectId blockTableRecord)
        {
            Position = position;
            BlockTableRecord = blockTableRecord;
        }

        public Point3d Position { get; set; }
        public ObjectId BlockTableRecord { get; }
        public AttributeCollection AttributeCollection { get; } = new AttributeCollection();
        public string Name => ((BlockTableRecord)BlockTableRecord.Object).Name;
        public override string DxfName => "INSERT";
        public override string ToString() => $"block {Name} at {Position}";
    }

    /// <summary>The attributes of a block reference, by id.</summary>
    public class AttributeCollection : IEnumerable
    {
        /// <summary>
        /// This stub gives no way to add an id, so every block reference here has no attributes.
        /// The program's AttributeCollection holds the attribute references appended to the block
        /// reference.
        /// </summary>
        private readonly List<ObjectId> _ids = new List<ObjectId>();
        public IEnumerator GetEnumerator() => _ids.GetEnumerator();
    }

    public class MLeader : Entity
    {
        public MText MText { get; set; } = new MText();
    }

    public class Dimension : Entity
    {
        public string DimensionText { get; set; } = "";
    }

    public class FeatureControlFrame : Entity
    {
        public string Text { get; set; } = "";
    }

    public enum TableCellType
    {
    }

    public enum CellContentTypes
    {
    }

    public class CellContent
    {
        public string TextString { get; set; } = "";
    }

    public class CellContentsCollection
    {
        private readonly List<CellContent> _contents = new List<CellContent> { new CellContent() };
        internal int Count => _contents.Count;
        public CellContent this[int index] => _contents[index];
    }

    public class Cell
    {
        public CellContentsCollection Contents { get; } = new CellContentsCollection();
    }

    public class CellRange
    {
        internal CellRange(Cell[,] cells) { Cells = cells; }
        internal Cell[,] Cells { get; }
    }

    /// <summary>A table: a grid of cells, each with its contents.</summary>
    public class Table : Entity
    {
        /// <summary>
        /// Every table in this stub is 0 by 0, so the cell methods below throw
        /// IndexOutOfRangeException for any row and column. In the program's Table, the cells
        /// follow its rows and columns.
        /// </summary>
        private readonly Cell[,] _cells = new Cell[0, 0];
        public CellRange Cells => new CellRange(_cells);
        public bool IsContentEditable(int row, int column) => _cells[row, column] != null;
        public TableCellType CellType(int row, int column) => default(TableCellType);
        public int GetNumberOfContents(int row, int column) => _cells[row, column].Contents.Count;
        public CellContentTypes GetContentTypes(int row, int column, int index) => default(CellContentTypes);
    }
}
