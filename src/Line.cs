/*
 * Mutable pair of Points from Begin to End; with the parameterless constructor, as in the shared
 * Empty instance, both are (0,0).
 */
using System.Drawing;

namespace Telbetra.Framework.UI 
{
    public class Line
    {
        public static readonly Line Empty = new Line();

        private Point m_Begin;
        private Point m_End;

        public Line()
        {
        }

        public Line(Point begin, Point end)
        {
            this.Begin = begin;
            this.End = end;
        }

        public Point Begin
        {
            get
            {
                return this.m_Begin;
            }
            set
            {
                this.m_Begin = value;
            }
        }

        public Point End
        {
            get
            {
                return this.m_End;
            }
            set
            {
                this.m_End = value;
            }
        }

        public override string ToString()
        {
            // Joins the two Point strings with a semicolon, for example {X=0,Y=44}; {X=593,Y=44}.
            return this.Begin.ToString() + "; " + this.End.ToString();
        }
    }
}
