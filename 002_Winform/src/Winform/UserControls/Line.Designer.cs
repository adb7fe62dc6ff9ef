namespace Winform.UserControls 
{
    /// <summary>
    /// Control
    /// </summary>
    public class Line : System.Windows.Forms.Control
    #region Initialize
    {
        /// <summary>
        /// Objects of Line
        /// </summary>
        public enum SHAPETYPE
        {
            /// <summary>
            /// Defines the line object line
            /// </summary>
            Cizgi,
            /// <summary>
            /// Defines the line object square
            /// </summary>
            Kare
        }
        public object Data;
        public bool Deleted = false;
        private UcShape startShape;//:Özellik tanımlı başlangıc şekli
        private UcShape endShape;//:Özellik Tanımlı Bitis Şekli                    
        private bool selected;
        private int x1;
        private int y1;
        private int x2;
        private int y2;
        private System.Drawing.Point startConnectorLocation = new System.Drawing.Point();
        private System.Drawing.Point endConnectorLocation = new System.Drawing.Point();
        public System.Drawing.Point orta;
        public System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
        public System.Windows.Forms.Control ParentControl;
        private System.Drawing.Bitmap bmp;
        public System.Drawing.Graphics graph;
        private System.Windows.Forms.PictureBox pictureBox;
        private int lineWidth = 3;
        private System.Drawing.Color _color = System.Drawing.Color.Black;
        public SHAPETYPE sekilTipi;        

        public Line(SHAPETYPE sekil)
        {
            sekilTipi = sekil;
        }
        public Line(UcShape _startShape, UcShape _endShape)
        {
            sekilTipi = SHAPETYPE.Cizgi;
            startShape = _startShape;
            endShape = _endShape;
        }

        public UcShape StartShape
        {
            get
            {
                return startShape;
            }
            set
            {
                startShape = value;
                if (startShape != null)
                {
                    x1 = startShape.ConnectorLocationLeft.X;
                    y1 = startShape.ConnectorLocationLeft.Y;
                }
                else
                {
                    x1 = 0;
                    y1 = 0;
                }
            }
        }

        public UcShape EndShape
        {
            get
            {
                return endShape;
            }
            set
            {
                endShape = value;
                if (endShape != null)
                {
                    x2 = endShape.ConnectorLocationLeft.X;
                    y2 = endShape.ConnectorLocationLeft.Y;
                }
                else
                {
                    x2 = 0;
                    y2 = 0;
                }
            }
        }

        public System.Drawing.Point StartConnectorLocation
        {
            get
            {
                ConnectorPointHesapla();
                return startConnectorLocation;
            }
            set
            {
                startConnectorLocation = value;
            }
        }

        public System.Drawing.Point EndConnectorLocation
        {
            get
            {
                ConnectorPointHesapla();
                return endConnectorLocation;
            }
            set
            {
                endConnectorLocation = value;
            }
        }

        private void ConnectorPointHesapla()
        {
            bool ustSolAlt = false;
            bool altSolUst = false;
            bool sagSolUst = false;
            bool solSagUst = false;


            if (StartShape.Bottom < EndShape.Top)
            {
                ustSolAlt = true;
            }
            if (StartShape.Top > EndShape.Bottom)
            {
                altSolUst = true;
            }
            if (StartShape.Left > EndShape.Right)
            {
                solSagUst = true;
            }
            if (EndShape.Left > StartShape.Right)
            {
                sagSolUst = true;
            }

            if (ustSolAlt)
            {
                startConnectorLocation = StartShape.ConnectorLocationBottom;
                endConnectorLocation = EndShape.ConnectorLocationTop;
            }
            if (altSolUst)
            {
                startConnectorLocation = StartShape.ConnectorLocationTop;
                endConnectorLocation = EndShape.ConnectorLocationBottom;
            }
            if (solSagUst)
            {
                startConnectorLocation = StartShape.ConnectorLocationLeft;
                endConnectorLocation = EndShape.ConnectorLocationRight;
            }
            if (sagSolUst)
            {
                startConnectorLocation = StartShape.ConnectorLocationRight;
                endConnectorLocation = EndShape.ConnectorLocationLeft;
            }


            if (solSagUst)
            {
                if (ustSolAlt)
                {
                    startConnectorLocation = StartShape.ConnectorLocationBottom;
                    endConnectorLocation = EndShape.ConnectorLocationRight;
                }
            }
            if (solSagUst)
            {
                if (altSolUst)
                {
                    startConnectorLocation = StartShape.ConnectorLocationLeft;
                    endConnectorLocation = EndShape.ConnectorLocationRight;
                }
            }
            if (sagSolUst)
            {
                if (ustSolAlt)
                {
                    startConnectorLocation = StartShape.ConnectorLocationRight;
                    endConnectorLocation = EndShape.ConnectorLocationTop;
                }
            }
            if (sagSolUst)
            {
                if (altSolUst)
                {
                    startConnectorLocation = StartShape.ConnectorLocationTop;
                    endConnectorLocation = EndShape.ConnectorLocationBottom;
                }
            }
        }

        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
                if (selected)
                {
                    lineWidth = 3;
                }
                else
                {
                    lineWidth = 1;
                }
            }
        }
        public System.Drawing.Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }
        public int X1
        {
            get
            {           
                if (startShape != null)
                {
                    return StartConnectorLocation.X;                    
                }
                else
                {
                    return x1;
                }    
            }
            set
            {
                x1 = value;
            }
        }
        public int Y1
        {
            get
            {
                if (startShape != null)
                {
                    return StartConnectorLocation.Y;
                }
                else
                {
                    return y1;
                }
            }
            set
            {
                y1 = value;
            }
        }
        public int X2
        {
            get
            {
                
                if (EndShape != null)
                {
                    return EndConnectorLocation.X;
                }
                else
                {
                    return x2;
                }
            }
            set
            {
                x2 = value;
                if (x1 <= x2)
                {
                    Width = x2 - x1;
                }
                else
                {
                    Width = x1 - x2;
                }
            }
        }
        public int Y2
        {
            get
            {
                if (EndShape != null)
                {
                    return EndConnectorLocation.Y;
                }
                else
                {
                    return y2;
                }                
            }
            set
            {
                y2 = value;
                if (y1 <= y2)
                {
                    Height = y2 - y1;
                }
                else
                {
                    Height = y1 - y2;
                }
            }
        }

        #endregion



        #region " Component Designer generated code "
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion

        void ortasiniBul(SHAPETYPE sekilTipi, int x1, int y1, int x2, int y2)
        {
            orta = new System.Drawing.Point();
            switch (sekilTipi)
            {
                case SHAPETYPE.Cizgi:
                    orta.X = (x1 + x2) / 2;
                    orta.Y = (y2 + y1) / 2;
                    break;
                case SHAPETYPE.Kare:
                    orta.X = x1 + x2 / 2;
                    orta.Y = y1 + y2 / 2;
                    break;
            }
        }

        /// <summary>
        /// Gets or sets the picture box control to draw this shape on
        /// </summary>
        public System.Windows.Forms.PictureBox PictureBox
        {
            get { return pictureBox; }
            set
            {
                pictureBox = value;
                graph = System.Drawing.Graphics.FromImage(pictureBox.Image);
                bmp = (System.Drawing.Bitmap)pictureBox.Image;
            }
        }
        public void Paint()
        {

            System.Drawing.Pen kalem = new System.Drawing.Pen(_color);
            if (Deleted == true)
            {
                panel.Visible = false;
                kalem.Color = System.Drawing.Color.Gray;
            }

            kalem.StartCap = System.Drawing.Drawing2D.LineCap.DiamondAnchor;
            kalem.EndCap = System.Drawing.Drawing2D.LineCap.Custom;

            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            kalem.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(6.0f, 9.0f, true);
            kalem.Width = lineWidth;

            switch (sekilTipi)
            {
                case SHAPETYPE.Cizgi:

                    graph.DrawLine(kalem, X1, Y1, X2, Y2);
                    break;
                case SHAPETYPE.Kare:
                    graph.DrawRectangle(kalem, x1, y1, x2, y2);
                    break;

            }

            ortasiniBul(sekilTipi, X1, Y1, X2, Y2);
            panel.Width = 10;
            panel.Height = 10;
            panel.Location = orta;
            panel.BackColor = System.Drawing.Color.Red;


            if (ParentControl != null)
                if (!ParentControl.Controls.Contains(panel))
                {
                    ParentControl.Controls.Add(panel);
                    panel.BringToFront();
                }


            pictureBox.Image = bmp;
        }
        public void Paint_()
        {

            System.Drawing.Pen kalem = new System.Drawing.Pen(_color);

            kalem.StartCap = System.Drawing.Drawing2D.LineCap.Square;
            kalem.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            kalem.Width = lineWidth;

            switch (sekilTipi)
            {
                case SHAPETYPE.Cizgi:
                    graph.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    graph.DrawLine(kalem, x1, y1, x2, y2);
                    break;
                case SHAPETYPE.Kare:
                    graph.DrawRectangle(kalem, x1, y1, x2, y2);
                    break;

            }

            ortasiniBul(sekilTipi, x1, y1, x2, y2);
            panel.Width = 10;
            panel.Height = 10;
            panel.Location = orta;
            panel.BackColor = System.Drawing.Color.Red;


            if (ParentControl != null)
                if (!ParentControl.Controls.Contains(panel))
                {
                    ParentControl.Controls.Add(panel);
                    panel.BringToFront();
                }


            pictureBox.Image = bmp;
        }


        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            Paint();
        }
    }
}
