/*
 * Shows one motor axis's status from an integer bit mask as two direction images, plus an optional
 * square LED. Setting Value parses the string, picks the arrow images for the axis in
 * typeMotorAxis, and colours the pair. A fault shows red, both limits set shows yellow, and
 * otherwise the images are grey, with red for a single limit and green for motion. typeInverted
 * and typeMoveInverted swap the sides. With typeErrorMes set, a warning box appears once per
 * limit, until motion on that side re-arms it. MotorStatus_Resize scales and centres the images
 * and reads MotorAxis and LimitLEDs at each resize.
 */
using System;
using System.Windows.Forms;
using WindowActnr;
using System.Drawing;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using Selriren.DRALEDOR.VisualControls.Properties;

namespace Selriren.DRALEDOR.VisualControls
{
	public class MotorStatus : UserControl, IControllerVariable
    {
		  /// <summary>
		  /// Status bits; 0x0005, for example, means moving clockwise with the clockwise limit
		  /// active.
		  /// </summary>
		  private static int MOT_STATUS_CW    = 0x0001;
        private static int MOT_STATUS_CCW   = 0x0002;
        private static int MOT_STATUS_CWLIMIT  = 0x0004;
        private static int MOT_STATUS_CCWLIMIT = 0x0008;
        private static int MOT_STATUS_FAULT = 0x0010;

		 private PictureBox leftImage;
       private PictureBox rightImage;
       private SystemLabel nameBox;
       private PictureBox squareImage;
        /// <summary>
        /// Inverted swaps the sides used for both limits and motion; MoveInverted swaps only the
        /// motion sides.
        /// </summary>
        private bool Inverted = false;
        private bool MoveInverted = false;
        private String LEDtype;
        private String MotorAxis;
        private String LimitLEDs;
        /// <summary>
        /// Set when a limit warning is shown and cleared when motion on that side turns green, so
        /// each limit event produces one message.
        /// </summary>
        private Boolean RightLatchMessages = false ;
        private Boolean LeftLatchMessages = false ;
        private Boolean ErrorMes ;
        private Image leftimageGrey ;
		  private Image leftimageGreen ;
        private Image leftimageYellow ;
        private Image leftimageRed ;
        private Image rightimageGrey ;
        private Image rightimageGreen ;
        private Image rightimageYellow ;
        private Image rightimageRed ;
        private Image squareimageGrey = Resources.square_led_black;
        private Image squareimageGreen = Resources.square_led_green;
        private Image squareimageYellow = Resources.square_led_yellow;
        private Image squareimageRed = Resources.square_led_red;

        /// <summary>
        /// Child controls are built in code, and the defaults are axis "el", arrow style and no
        /// limit LED; the resize handler then runs once to place them.
        /// </summary>
        public MotorStatus()
		  {
        rightImage = new PictureBox();
        leftImage = new PictureBox();
        nameBox = new SystemLabel();
        squareImage = new System.Windows.Forms.PictureBox();

        rightImage.Location = new System.Drawing.Point(34, 19);
        rightImage.Name = "rightImage";
        rightImage.Size = new System.Drawing.Size(30, 30);
        rightImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        leftImage.Location = new System.Drawing.Point(3, 19);
        leftImage.Name = "leftImage";
        leftImage.Size = new System.Drawing.Size(30, 30);
        leftImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;

        nameBox.Location = new System.Drawing.Point(1, -3);
        nameBox.Name = "nameBox";
        nameBox.Size = new System.Drawing.Size(50, 14);
        nameBox.Text = "Elevation";
        nameBox.TextAlign = System.Drawing.ContentAlignment.TopCenter;

        squareImage.Location = new System.Drawing.Point(9, 20);
        squareImage.Name = "squareImage";
        squareImage.Size = new System.Drawing.Size(18, 18);
        squareImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        
			Controls.Add(squareImage);
			Controls.Add(nameBox);
			Controls.Add(rightImage);
			Controls.Add(leftImage);
			BackColor = SystemLabel.DefaultBackColor;

         
   InitializeComponent();
			// The image fields stay null until Value is first set, so both indicators start blank.
			leftImage.Image = leftimageGrey;
			rightImage.Image = rightimageGrey;
			ErrorMes = false;
			typeMotorAxis = "el";
            typeOfLEDs = "arrow";
            LimitLEDs = "false" ;

            Resize += new EventHandler(MotorStatus_Resize);
            MotorStatus_Resize(null, null);
        }
		 public string Label
		 {
			 get { return nameBox.Text; }
			 set { nameBox.Text = value; }
		 }
        /// <summary>
        /// The resize handler compares this with the exact string "true"; any other value hides the
        /// square LED.
        /// </summary>
        [System.ComponentModel.Description("Display the Limit Status LED: true or false"),
        System.ComponentModel.Category("SelriRen")]
        public string LimitStatusLEDs
        {
            get { return LimitLEDs; }

            set
            {
                LimitLEDs = value;

            }
        }
        [System.ComponentModel.Description("The type of LED style: 'button' or 'arrow'"),
         System.ComponentModel.Category("SelriRen")]
        public string typeOfLEDs
        {
            get { return LEDtype; }

            set
            {
                LEDtype = value;

            }
        }
        

		 /// <summary>
		 /// "az" selects left and right arrows and "el" selects up and down; any other value,
		 /// including "pol", selects counter-clockwise and clockwise arrows.
		 /// </summary>
		 [System.ComponentModel.Category("SelriRen"),
         System.ComponentModel.Description("The axis that the motor controls: 'az', 'el', or 'pol'")]
		 public string typeMotorAxis
        {
			get { return MotorAxis; }
			
            set {
				 MotorAxis = value;

				
			}
      }

[System.ComponentModel.Description("Determines if an error message is displayed when a limit is active: true / false"),
System.ComponentModel.Category("SelriRen")]
public Boolean typeErrorMes
{
    get { return ErrorMes; }
    
    set {
        ErrorMes = value;
    }
}

		 [System.ComponentModel.Category("SelriRen"),
		  System.ComponentModel.Description("Determines if the indications should be inverted from normal use: true / false")]
		 public Boolean typeInverted
		 {
			 get { return Inverted; }
			 
			 set {
					Inverted = value;
				}
		 }
		 [System.ComponentModel.Description("Determines if the indications should be inverted from normal use uder active movements only: true / false"),
		  System.ComponentModel.Category("SelriRen")]
		 public Boolean typeMoveInverted
		 {
			 get { return MoveInverted; }
			 
			 set {MoveInverted = value; }
		 }

        /// <summary>
        /// Later checks overwrite earlier ones. Take "5" (CW plus CW limit): the right image turns
        /// red for the limit and then green for the motion. "17" includes the fault bit, so both
        /// images go red; "12" sets both limits, so both go yellow.
        /// </summary>
        public string Value
        {
            get { return ""; }

            set
            {
               
					 if(MotorAxis == "az"){
						 leftimageRed = Resources.arrowLeftRed ;
						 leftimageYellow = Resources.arrowLeftYellow ;
						 leftimageGreen = Resources.arrowLeftGreen ;
						 leftimageGrey = Resources.arrowLeftGrey ;
						
						 rightimageRed = Resources.arrowRightRed ;
						 rightimageYellow = Resources.arrowRightYellow ;
						 rightimageGreen = Resources.arrowRightGreen ;
						 rightimageGrey = Resources.arrowRightGrey ;
					 }
					 
					else if(MotorAxis == "el"){
						 leftimageRed = Resources.arrowUpRed ;
						 leftimageYellow = Resources.arrowUpYellow ;
						 leftimageGreen = Resources.arrowUpGreen ;
						 leftimageGrey = Resources.arrowUpGrey ;
						
						 rightimageRed = Resources.arrowDownRed ;
						 rightimageYellow = Resources.arrowDownYellow ;
						 rightimageGreen = Resources.arrowDownGreen ;
						 rightimageGrey = Resources.arrowDownGrey ;
					 }
					
					else{
						 leftimageRed = Resources.arrowCCWRed ;
						 leftimageYellow =Resources.arrowCCWYellow ;
						 leftimageGreen = Resources.arrowCCWGreen ;
						 leftimageGrey = Resources.arrowCCWGrey ;
						
						 rightimageRed = Resources.arrowCWRed ;
						 rightimageYellow = Resources.arrowCWYellow ;
						 rightimageGreen = Resources.arrowCWGreen ;
						 rightimageGrey = Resources.arrowCWGrey ;
                    }
                    squareImage.Image = squareimageGrey;
					 	int statusValue = 0;
            
            try
            {
               // int.Parse throws on null, non-numeric or out-of-range text, so such input falls
               // back to 0 and both images show grey.
               statusValue = int.Parse(value);
            }
            catch
            {
               statusValue = 0;
            }

            // A fault outranks every other bit and leaves the latches and messages untouched.
            if((statusValue & MOT_STATUS_FAULT) != 0)
				{
               leftImage.Image = leftimageRed;
               rightImage.Image = rightimageRed;
            }
				else if((statusValue & MOT_STATUS_CWLIMIT) != 0 && (statusValue & MOT_STATUS_CCWLIMIT) != 0)
				{
               leftImage.Image = leftimageYellow;
               rightImage.Image = rightimageYellow;
            }
            else
				{
               rightImage.Image = rightimageGrey;
               leftImage.Image = leftimageGrey;

               if((statusValue & MOT_STATUS_CWLIMIT) != 0)
					{
						if(!Inverted)
							rightImage.Image = rightimageRed;
						else
							leftImage.Image = leftimageRed;
							// Runs whichever Inverted setting applies. MessageBox.Show is modal
							// and blocks until the user dismisses it.
							if(ErrorMes){
								if(!RightLatchMessages) {
								RightLatchMessages = true ;
    							    if(MotorAxis == "az")
                                    {
                                        MessageBox.Show(this, "Warning!\n\nAzimuth Clockwise Limit Condition Reached.\nManually jog Azimuth Counter-Clockwise from the limit to continue operation.", "Azimuth Clockwise Limit Condition", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    else if(MotorAxis == "el")
                                    {
                                        MessageBox.Show(this, "Warning!\n\nElevation Down Limit Condition Reached.\nManually jog Elevation Up from the limit to continue operation.", "Elevation Down Limit Condition", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    else
                                    {
                                        MessageBox.Show(this, "Warning!\n\nPolarization Clockwise Limit Condition Reached.\nManually jog Polarization Counter-Clockwise from the limit to continue operation.", "Polarization Clockwise Limit Condition", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
									}
						}
               }

               if((statusValue & MOT_STATUS_CCWLIMIT) != 0)
					{
						if(!Inverted)
							leftImage.Image = leftimageRed;
						else
							rightImage.Image = rightimageRed;
							if(ErrorMes){
								if(!LeftLatchMessages) {
									LeftLatchMessages = true ;
									if(MotorAxis == "az")
                                    {
                                        MessageBox.Show(this, "Warning!\n\nAzimuth Counter-Clockwise Limit Condition Reached.\nManually jog Azimuth clockwise from the limit to continue operation.", "Azimuth Counter-Clockwise Limit Condition", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    else if(MotorAxis == "el")
                                    {
                                        MessageBox.Show(this, "Warning!\n\nElevation Up Limit Condition Reached.\nManually jog Elevation Down from the limit to continue operation.", "Elevation Up Limit Condition", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    else
                                    {
                                        MessageBox.Show(this, "Warning!\n\nPolarization Counter-Clockwise Limit Condition Reached.\nManually jog Polarization Clockwise from the limit to continue operation.", "Polarization Counter-Clockwise Limit Condition", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
									}
							}
               }
					
               // Clearing a latch here lets the next limit on that side show its warning again.
               if((statusValue & MOT_STATUS_CW) != 0)
					{
						if(!Inverted)
						{
						  if(!MoveInverted){
								rightImage.Image = rightimageGreen;
								RightLatchMessages = false ;
								}
						  else{
								leftImage.Image = leftimageGreen;
								LeftLatchMessages = false ;
								}
						}
						else
						{
						  if(!MoveInverted){
								leftImage.Image = leftimageGreen;
								LeftLatchMessages = false ;
								}
						  else {
								rightImage.Image = rightimageGreen;
								RightLatchMessages = false ;						
								}
						}
               }

               if((statusValue & MOT_STATUS_CCW) != 0)
					{
						if(!Inverted)
						{
						  if(!MoveInverted){
								leftImage.Image = leftimageGreen;
								LeftLatchMessages = false ;
								}
						  else {
								rightImage.Image = rightimageGreen;
								RightLatchMessages = false ;
								}
						}
						else
						{
						  if(!MoveInverted){
								rightImage.Image = rightimageGreen;
								RightLatchMessages = false ;
								}
						  else {
								leftImage.Image = leftimageGreen;
								LeftLatchMessages = false;
								}
						}
               }
            }
				}
        }

		 /// <summary>
		 /// Defaults to -1 until a caller assigns an index.
		 /// </summary>
		 int controllerIndex = -1;

		 public int ControllerIndex
		 {
			get { return controllerIndex; }
			set { controllerIndex = value; }
		 }

		 public bool RequestUpdates { get {return true;} }

		 /// <summary>
		 /// The control's Name serves as the controller variable name.
		 /// </summary>
		 public string VariableName { get { return Name; } }

        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Explains the colour meanings in a tooltip anchored to this control.
        /// </summary>
        private void MotorStatus_MouseHover(object sender, EventArgs e)
        {
			   toolTip.Show("Grey indicates not active. Green indicates active. Yellow indicated system imposed limit. Red indicates a hard limit.", this);
		  }
		  /// <summary>
		  /// Each image is scaled to the control size divided by 2.5; at 123 × 87 that gives 49 ×
		  /// 34. With the midpoint at 61, "el" puts the left image at x 12 and the right at x 61.
		  /// For "az" and "pol", an offset of 1 pixel pulls the images toward the centre. The
		  /// vertical position is kept from the current left image.
		  /// </summary>
		  public void MotorStatus_Resize(object sender, EventArgs e)
		  {
				double scaleFactor = 2.5D;
				leftImage.Size = new Size((int)(this.Width / scaleFactor), (int)(this.Height / scaleFactor));
				rightImage.Size = new Size((int)(this.Width / scaleFactor), (int)(this.Height / scaleFactor));
            int height = leftImage.Location.Y ;
            int widthDiv = this.Width / 2;
            
            if(MotorAxis == "az"){
               int azOffset = leftImage.Size.Width / 25;
               
               System.Console.WriteLine("azOff = " + azOffset + "\n");
               leftImage.Location = new Point(widthDiv - (leftImage.Size.Width - azOffset), height);
            	rightImage.Location = new Point(widthDiv - azOffset, height);
            }
				else if(MotorAxis == "pol"){
               int polOffset = leftImage.Size.Width / 30;
               
               System.Console.WriteLine("polOff = " + polOffset + "\n");
               leftImage.Location = new Point(widthDiv - (leftImage.Size.Width - polOffset), height);
               rightImage.Location = new Point(widthDiv - polOffset, height);
               
            }
            else{
                leftImage.Location = new Point(widthDiv - leftImage.Size.Width, height);
				    rightImage.Location = new Point(widthDiv, height);
            }
            
            // The square LED is visible only when LimitLEDs is exactly "true".
            if(LimitLEDs == "true"){
               squareImage.Visible = true;
               squareImage.Location = new Point(widthDiv + 4, height);
               squareImage.Location = new Point(this.Height/2, squareImage.Location.X);
               
               
            }
            else{ 
               squareImage.Visible = false ;
            }
				// The caption spans the full width so its centred text stays over the images.
				nameBox.Width = this.Width;
		  }

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) 
			{
				components.Dispose();
			}
		  base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
		  this.SuspendLayout();
		  // 
		  // MotorStatus
		  // 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Name = "MotorStatus";
			this.Size = new System.Drawing.Size(123, 87);
			this.ResumeLayout(false);

		}
		}
}
