/*
 * Holds the overall image settings for a chart. These are the canvas size (550 by 400 by default),
 * background colour, caption text, colour, font and position, margin from the image edge, and a
 * left graduation value. It only stores these values. No setter checks its input, so zero or
 * negative sizes reach whatever reads them.
 */
using System.Drawing;

namespace DataFlowAnalyse
{
    public class ImageAttribute
    {
        private int width = 550;

        public int Width
        {
            get { return width; }
            set { width = value; }
        }
        private int height = 400;

        public int Height
        {
            get { return height; }
            set { height = value; }
        }
        private Color backColor = Color.White;

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }
        private string caption = "柱形图";

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        private Color captionColor = Color.Red;

        public Color CaptionColor
        {
            get { return captionColor; }
            set { captionColor = value; }
        }
        private int borderDistance = 10;
        /// <summary>
        /// 与图像边界的距离间隔
        /// </summary>
        public int BorderDistance
        {
            get { return borderDistance; }
            set { borderDistance = value; }
        }


        /// <summary>
        /// This field has no initializer, so CPlace starts as the CaptionPlace value numbered zero.
        /// </summary>
        private CaptionPlace cPlace;

        public CaptionPlace CPlace
        {
            get { return cPlace; }
            set { cPlace = value; }
        }
        private Font captionFont = new Font("宋体", 11);

        public Font CaptionFont
        {
            get { return captionFont; }
            set { captionFont = value; }
        }

        /// <summary>
        /// The value defaults to 5 and, like the other settings, is not checked.
        /// </summary>
        private int leftGraduationValue = 5;

        public int LeftGraduationValue
        {
            get { return leftGraduationValue; }
            set { leftGraduationValue = value; }
        }
        
    }
}
