/*
 * Draws a note-style shape: a rectangle with its top-right corner cut off diagonally, plus three
 * fold lines that form the turned-down corner. CalculateShapePoints builds both point sets in
 * coordinates centred on the shape. CalculatePath puts the outline into the path,
 * TransformDrawCache moves the fold lines by the shape's Matrix, and Draw strokes them over the
 * base drawing. CalculateConnectionFoot rebuilds the outline, turns it into diagram coordinates
 * itself and intersects it with the incoming line.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using OBDETO.Diagram.Advanced;

namespace OBDETO.UDDGShapes
{
    public class AnnotationSymbol : Diagram.Advanced.RectangleBase
    {
        /// <summary>
        /// Outline corners in this order: top-left, top-right before the cut, end of the cut,
        /// bottom-right, bottom-left.
        /// </summary>
        private Point[] shapePoints = new Point[5];
        /// <summary>
        /// Polyline for the fold: down from the start of the cut, then right to its end. Right
        /// after CalculateShapePoints it holds local coordinates, and after TransformDrawCache it
        /// holds transformed ones.
        /// </summary>
        private Point[] foldingPoints = new Point[3];

        protected internal AnnotationSymbol(Diagram.Advanced.ShapeType shapeType, Diagram.Template template) : base(shapeType, template)
        {
        }

        protected override void InitializeToDefault(Diagram.IStyleSet styleSet)
        {
            base.InitializeToDefault(styleSet);
            // The default 120 by 80 gives a corner cut of min(15, 10) = 10.
            Width = 120;
            Height = 80;
            this.FillStyle = styleSet.FillStyles.Yellow;
        }

        public override Diagram.Shape Clone()
        {
            Diagram.Shape shape = new AnnotationSymbol(this.Type, this.Template);
            shape.CopyFrom(this);
            return shape;
        }

        protected override void TransformDrawCache(int deltaX, int deltaY, int deltaAngle, int rotationCenterX, int rotationCenterY)
        {
            base.TransformDrawCache(deltaX, deltaY, deltaAngle, rotationCenterX, rotationCenterY);
            // The fold points live outside the path, so they are moved here by the same Matrix;
            // without this step Draw would stroke them at their untransformed positions.
            this.Matrix.TransformPoints(foldingPoints);
        }

        protected override bool CalculatePath()
        {
            if (base.CalculatePath())
            {
                // Refreshes both point arrays. The outline goes into the path, while the fold
                // points are left for TransformDrawCache.
                CalculateShapePoints();

                this.Path.Reset();
                this.Path.StartFigure();
                this.Path.AddPolygon(shapePoints);
                this.Path.CloseFigure();

                return true;
            }
            return false;
        }

        public override bool HasControlPointCapability(Diagram.ControlPointId controlPointId, Diagram.ControlPointCapabilities controlPointCapability)
        {
            switch ((int)controlPointId)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    // Ids 1 to 8 allow only resizing.
                    return (controlPointCapability & Diagram.ControlPointCapabilities.Resize) != 0;
                case 0:
                case 9:
                    // Ids 0 and 9 allow rotating and connecting, and allow gluing only when their
                    // connection point is enabled.
                    return ((controlPointCapability & Diagram.ControlPointCapabilities.Rotate) != 0) ||
                           ((controlPointCapability & Diagram.ControlPointCapabilities.Connect) != 0) ||
                           (((controlPointCapability & Diagram.ControlPointCapabilities.Glue) != 0) && IsConnectionPointEnabled(controlPointId));
                default:
                    return false;
            }
        }

        public override Point CalculateConnectionFoot(int startX, int startY)
        {
            Point footPoint = Point.Empty;
            footPoint.Offset(this.X, this.Y);
            // CalculateShapePoints overwrites the fold points with local coordinates, so saving
            // and restoring them keeps the drawn fold where it is.
            Point[] savedFoldingPoints = (Point[])foldingPoints.Clone();
            CalculateShapePoints();
            foldingPoints = savedFoldingPoints;
            // Rebuilds the Matrix as a translation to X, Y followed by a rotation about Center
            // (Angle is in tenths of a degree), so the local outline lands in diagram coordinates.
            // Both the Matrix and shapePoints keep these values after the call.
            this.Matrix.Reset();
            this.Matrix.Translate(this.X, this.Y);
            this.Matrix.RotateAt(Geometry.TenthsOfDegreeToDegrees(this.Angle), this.Center, MatrixOrder.Append);
            this.Matrix.TransformPoints(shapePoints);
            // Intersects the outline with the line from the start point to X, Y.
            Point[] intersectionPoints = Geometry.IntersectPolygonLine(shapePoints, startX, startY, this.X, this.Y, true);
            // Keeps the intersection nearest the start point; if there is none, the result stays
            // at X, Y.
            float shortestDistance = float.MaxValue;
            foreach (Point intersectionPoint in intersectionPoints)
            {
                float currentDistance = Geometry.DistancePointPoint(intersectionPoint.X, intersectionPoint.Y, startX, startY);
                if (currentDistance < shortestDistance)
                {
                    shortestDistance = currentDistance;
                    footPoint = intersectionPoint;
                }
            }
            return footPoint;
        }

        public override void Draw(System.Drawing.Graphics graphics)
        {
            base.Draw(graphics);
            System.Drawing.Pen pen = Diagram.Advanced.ToolCache.GetPen(LineStyle, null, null);
            graphics.DrawLines(pen, foldingPoints);
        }

        private void CalculateShapePoints()
        {
            // For 120 by 80: cut = 10, xBase = -60, yBase = -40, xTip = 60 and yTip = 40. That
            // gives the outline (-60,-40), (50,-40), (60,-30), (60,40), (-60,40) and the fold
            // (50,-40), (50,-30), (60,-30). Integer division makes the cut 0 when either side is
            // under 8. For a width of 121, Math.Round turns -60.5 into -60, so xTip is 61 and the
            // extra pixel goes to the right.
            int cornerTipSize = Math.Min(Width / 8, Height / 8);
            int xBase = (int)Math.Round(-(Width / 2f));
            int yBase = (int)Math.Round(-(Height / 2f));
            int xTip = xBase + Width;
            int yTip = yBase + Height;

            // top-left - start
            shapePoints[0].X = xBase;
            shapePoints[0].Y = yBase;

            // top right before tip - corner
            shapePoints[1].X = xTip - cornerTipSize;
            shapePoints[1].Y = yBase;

            // top right tip - corner
            shapePoints[2].X = xTip;
            shapePoints[2].Y = yBase + cornerTipSize;

            // After corner - Right Down
            shapePoints[3].X = xTip;
            shapePoints[3].Y = yTip;

            // Close the shape. 
            shapePoints[4].X = xBase;
            shapePoints[4].Y = yTip;

            foldingPoints[0].X = xTip - cornerTipSize;
            foldingPoints[0].Y = yBase;
            foldingPoints[1].X = xTip - cornerTipSize;
            foldingPoints[1].Y = yBase + cornerTipSize;
            foldingPoints[2].X = xTip;
            foldingPoints[2].Y = yBase + cornerTipSize;
        }
    }
}
