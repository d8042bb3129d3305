/*
 * Serializable description of a log series: its alias, its minimum height and its colour. A series
 * can nest child series, which turns it into a group.
 */
using System;
using System.Drawing;

namespace OBDETO.UI.UIS
{
    [Serializable]
    public class UisLogSeries
    {
        public UisLogSeries()
        {
            
        }
        public UisLogSeries(string alias, int minHeight, Color color)
        {
            Alias = alias;
            MinHeight = minHeight;
            Color = color;
        }
        public string Alias { get; set; }
        public int MinHeight { get; set; }
        public Color Color { get; set; }
        public UisLogSeries[] Childs { get; set; }

        /// <summary>
        /// True only when Childs is non-null and has at least one element.
        /// </summary>
        public bool IsGroup
        {
            get { return Childs!=null && Childs.Length>0; }
        }
    }
}
