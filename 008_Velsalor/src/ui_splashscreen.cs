/*
 * A borderless, centered splash form with no taskbar entry. It shows a logo taken from the form's
 * resources above a status line that callers update through SetStatusMessage. The constructor
 * builds the controls and then clears the designer placeholder text. If either step throws, the
 * constructor disposes the partly built form before the exception leaves. The logging helpers
 * forward to the supplied logger and do nothing when it is null.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

// for logging
using Velsalor.Application;


namespace Velsalor
{
	/// <summary>
	/// Summary description for splash.
	/// </summary>
    public class ui_splashscreen : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox m_pbLogo;
		private System.Windows.Forms.Label m_lbStatusMessage;
	    private Application.Logging m_logger = null;
        private Container components = null;

		public ui_splashscreen(Application.Logging logger)
		{

			//
			// Required for Windows Form Designer support
			//
            m_logger = logger;
			bool success = false;
			try
			{
				InitializeComponent();
				InitializeControls();
				success = true; 
			}
			finally
			{
				if( success == false )
				{
					// This calls the base class directly and bypasses the override's __dispose,
					// which is harmless here because components is still null.
					base.Dispose( true );
				}
			}
		}
		
        #region Disposing


        [ HandleProcessCorruptedStateExceptions]
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // The finally makes the base form release its controls and handle even if
                // __dispose throws.
                try {
                    __dispose();
                } finally  {
                    base.Dispose( disposing );
                }
			} else {
			    base.Dispose( disposing );
			}
		}

        private void __dispose() {
            // InitializeComponent never assigns components, so this disposes something only if a
            // container gets set elsewhere.
            Container container1 = this.components;
            if ( container1 != null ) {
            container1.Dispose();
            }
        }
        #endregion

		private void InitializeControls() {

          m_lbStatusMessage.Text = "";
		}

		#region logging

		private void LogMessageDebug(string message) {
			Application.Logging logger = m_logger;
			if (logger != null) {
				logger.LogMessageDebug(message);
			}
		}
		private void LogMessageInfo(string message) {
			Application.Logging logger = m_logger;
			if (logger != null) {
				logger.LogMessageInfo(message);
			}
		}

		private void LogMessageWarning(string message) {
			Application.Logging logger = m_logger;
			if (logger != null) {
				logger.LogMessageWarning(message);
			}
		}

		private void LogMessageError(string message) {
			Application.Logging logger = m_logger;
			if (logger != null) {
				logger.LogMessageError(message);
			}
		}
		private void LogMessageCritical(string message) {
			Application.Logging logger = m_logger;
			if (logger != null) {
				logger.LogMessageCritical(message);
			}
		}
		#endregion

		#region public functions
		public void SetStatusMessage(string message) {
  
          // The text is set directly on the Label, so this must be called on the thread that
          // created the form.
          m_lbStatusMessage.Text = message;
		}

		#endregion




        /// <summary>
        /// The picture fills the top 113 of 166 client pixels and stretches on every side. The
        /// status label sits below it at y 126, anchored to the bottom. Dpi scaling from a 96 dpi
        /// baseline grows these sizes on higher-DPI screens.
        /// </summary>
        private void InitializeComponent()
		{
            ComponentResourceManager componentResourceManager = new ComponentResourceManager( typeof(ui_splashscreen ) );
            this.m_lbStatusMessage = new System.Windows.Forms.Label();
            PictureBox pictureBox1 = new PictureBox();
            this.m_pbLogo = pictureBox1;

            ((ISupportInitialize)pictureBox1).BeginInit();
            this.SuspendLayout();
            this.m_lbStatusMessage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;



            this.m_lbStatusMessage.Location = new System.Drawing.Point(12, 126);
            this.m_lbStatusMessage.Name = "m_lbStatusMessage";
            Size size1 = new Size( 430 , 17 );
            this.m_lbStatusMessage.Size = size1;
            this.m_lbStatusMessage.TabIndex = 1;
            this.m_lbStatusMessage.Text = "%STATUS%";
            this.m_lbStatusMessage.TextAlign = ContentAlignment.TopCenter;
            this.m_pbLogo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;


            this.m_pbLogo.Image=((Image) componentResourceManager.GetObject("m_pbLogo.Image"));

            Point point1 = new Point( 0 , 0 );
            this.m_pbLogo.Location = point1;
            this.m_pbLogo.Name = "m_pbLogo";
            this.m_pbLogo.Size = new Size( 454 , 113 );
            this.m_pbLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.m_pbLogo.TabIndex = 2;
            this.m_pbLogo.TabStop = false;
            SizeF sizef1 = new SizeF( 96f , 96f );
            this.AutoScaleDimensions = sizef1;
            this.AutoScaleMode = AutoScaleMode.Dpi;

            Color color1 = Color.White;
            this.BackColor = color1;
            this.ClientSize = new System.Drawing.Size(454, 166);
            this.Controls.Add(this.m_pbLogo);
            this.Controls.Add(this.m_lbStatusMessage);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ui_splashscreen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ui_splashscreen";
            ((ISupportInitialize)pictureBox1).EndInit();
            this.ResumeLayout(false);

      }
    }
}
