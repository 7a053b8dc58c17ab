// Stands in for Microsoft.VisualBasic.PowerPacks (the Visual Basic Power Packs shapes), which no registry serves.
// Only what the program uses: a ShapeContainer control that holds shapes and draws them, and LineShape.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    /// <summary>A shape drawn by the ShapeContainer it belongs to.</summary>
    public abstract class Shape : Component
    {
        private Color border_color = SystemColors.WindowText;

        public string Name { get; set; }
        public ShapeContainer Parent { get; internal set; }

        public Color BorderColor { get { return border_color; } set { border_color = value; Invalidate(); } }

        protected void Invalidate()
        {
            if (Parent != null) Parent.Invalidate();
        }

        internal abstract void Draw(Graphics g);
    }

    /// <summary>A straight line from (X1, Y1) to (X2, Y2) in its container's coordinates.</summary>
    public class LineShape : Shape
    {
        private int x1, y1, x2, y2;

        public int X1 { get { return x1; } set { x1 = value; Invalidate(); } }
        public int Y1 { get { return y1; } set { y1 = value; Invalidate(); } }
        public int X2 { get { return x2; } set { x2 = value; Invalidate(); } }
        public int Y2 { get { return y2; } set { y2 = value; Invalidate(); } }

        internal override void Draw(Graphics g)
        {
            using (Pen pen = new Pen(BorderColor))
                g.DrawLine(pen, x1, y1, x2, y2);
        }
    }

    /// <summary>The shapes of one container, in drawing order.</summary>
    public class ShapeCollection
    {
        private readonly ShapeContainer owner;
        private readonly List<Shape> shapes = new List<Shape>();

        internal ShapeCollection(ShapeContainer owner) { this.owner = owner; }

        private void Add(Shape shape)
        {
            shape.Parent = owner;
            shapes.Add(shape);
            owner.Invalidate();
        }

        public void AddRange(Shape[] shapes)
        {
            foreach (Shape shape in shapes) Add(shape);
        }

        internal IEnumerable<Shape> Items { get { return shapes; } }
    }

    /// <summary>A control (usually docked to fill its parent) on which the shapes are drawn.</summary>
    public class ShapeContainer : Control
    {
        private readonly ShapeCollection shapes;

        public ShapeContainer()
        {
            shapes = new ShapeCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public ShapeCollection Shapes { get { return shapes; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape shape in shapes.Items)
                shape.Draw(e.Graphics);
        }
    }
}
