/*
 * Borderless white form showing a project's name as a single caption/value row. The constructor
 * stores the project and the logger, and builds the controls. InitializeControls then sets a
 * localized caption, and sets the value to the project's name, or to an empty string when no
 * project was given. The log helpers forward messages only when a logger exists.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velsalor
{
	public class ui_projectexplorer_detail_project : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TableLayoutPanel  m_tablePanel;
		private System.Windows.Forms.Label             m_lbNameData;
		private System.Windows.Forms.Label             m_lbName;

		private Velsalor.Project.Project m_project;
		private Velsalor.Application.Logging m_logger;

		private System.ComponentModel.Container components = null;

		public ui_projectexplorer_detail_project(Velsalor.Project.Project project, Velsalor.Application.Logging logger)
		{
			m_project       = project;
			m_logger        = logger;

      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
			// Runs after InitializeComponent because it writes to labels created there.
			InitializeControls();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing )
    {
      if (disposing)
      {
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Specific Functions

		private void InitializeControls()
		{
			m_lbName.Text = Velsalor.Resource.Localization.GetString("RSTR_NAME"      , "Name") + ":";

			// A null project is allowed and leaves only the caption filled in.
			if (m_project != null)
			{	
				m_lbNameData.Text  = m_project.Name();
			}
      else
			{	
				// The empty value replaces the %NAME_DATA% placeholder set by the designer.
				m_lbNameData.Text  = "";
			}
		}

		#endregion

		#region Log Functions

		/// <summary>
		/// Each logging wrapper ignores the message when no logger was supplied.
		/// </summary>
		private void LogMessageDebug(string message)
		{
			if (m_logger != null) m_logger.LogMessageDebug(message);
		}

		private void LogMessageInfo(string message)
		{
			if (m_logger != null) m_logger.LogMessageInfo(message);
		}

		private void LogMessageWarning(string message)
		{
			if (m_logger != null) m_logger.LogMessageWarning(message);
		}

		private void LogMessageError(string message)
		{
			if (m_logger != null) m_logger.LogMessageError(message);
		}

		private void LogMessageCritical(string message)
		{
			if (m_logger != null) m_logger.LogMessageCritical(message);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Places the caption and value in row 0 of a table docked to fill a 185 by 21 client area.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_tablePanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_lbNameData = new System.Windows.Forms.Label();
			this.m_lbName = new System.Windows.Forms.Label();
			this.m_tablePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_tablePanel
			// 
			this.m_tablePanel.ColumnCount = 2;
			this.m_tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_tablePanel.Controls.Add(this.m_lbNameData, 1, 0);
			this.m_tablePanel.Controls.Add(this.m_lbName, 0, 0);
			this.m_tablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tablePanel.Location = new System.Drawing.Point(0, 0);
			this.m_tablePanel.Name = "m_tablePanel";
			this.m_tablePanel.RowCount = 2;
			this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tablePanel.Size = new System.Drawing.Size(185, 21);
			this.m_tablePanel.TabIndex = 2;
			// 
			// m_lbNameData
			// 
			this.m_lbNameData.AutoSize = true;
			this.m_lbNameData.Location = new System.Drawing.Point(63, 0);
			this.m_lbNameData.Name = "m_lbNameData";
			this.m_lbNameData.Size = new System.Drawing.Size(89, 13);
			this.m_lbNameData.TabIndex = 17;
			this.m_lbNameData.Text = "%NAME_DATA%";
			// 
			// m_lbName
			// 
			this.m_lbName.AutoSize = true;
			this.m_lbName.Location = new System.Drawing.Point(3, 0);
			this.m_lbName.Name = "m_lbName";
			this.m_lbName.Size = new System.Drawing.Size(54, 13);
			this.m_lbName.TabIndex = 16;
			this.m_lbName.Text = "%NAME%";
			// 
			// ui_projectexplorer_detail_project
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(185, 21);
			this.Controls.Add(this.m_tablePanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ui_projectexplorer_detail_project";
			this.Text = "ui_projectexplorer_detail_project";
			this.m_tablePanel.ResumeLayout(false);
			this.m_tablePanel.PerformLayout();
			this.ResumeLayout(false);
	}

		#endregion
	}
}
