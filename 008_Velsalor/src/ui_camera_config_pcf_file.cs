/*
 * A dialog that lets the user pick one frame grabber configuration file. The constructor records,
 * in native memory, the position of each name in filesName that contains configfile. The caller
 * fills the checklist with AddtoChecklist. On OK, the checked row is mapped back through those
 * positions to a full name, which getFileChecked returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Velsalor
{
public class ui_camera_config_pcf_file : Form
{
protected string m_fileselected;
protected Array m_filesName;
protected int m_occ;
/// <summary>
/// Native array of indexes into m_filesName; only the first m_occ entries are filled.
/// </summary>
protected unsafe int* m_index;
private Container components;
private CheckedListBox m_clb_configuration_files = null;
private Button m_btnOK = null;
private Button m_btnCancel = null;
private Label m_lbInfo;

public unsafe ui_camera_config_pcf_file(string configfile, Array filesName)
{
	m_fileselected = "";
	bool constructed = false;
	try{
	InitializeComponent();
	m_fileselected = configfile;
	m_filesName = filesName;
	m_occ = 0;
	int j;
	int count = filesName.Length;

	// ALLOCATE ARRAY
	int size;
	// Byte size for count ints, e.g. 3 names give 12; counts above 1073741823 would overflow the
	// shift, so size becomes -1 instead.
	if ((uint)count <= 1073741823u)
		size = count << 2;
	else
		size = -1;
	m_index = (int*)Module1.NewArray((uint)size);
	j = 0;
	if (j < count)
	{
		do{
			// Substring match: an empty configfile matches every name, and a null one makes
			// Contains throw.
			if (((string)m_filesName.GetValue(j)).Contains(m_fileselected))
			{
				m_index[m_occ] = j;
				m_occ++;
			}
		}while (++j < count);
	}
	constructed = true;
	}finally{
	if(!constructed)
	{base.Dispose(true);}
	}
}
/// <summary>
/// Initializes the items of the list.
/// </summary>
/// <param name="element">The file we are trying to add to the checklist.
/// .</param>
public void AddtoChecklist(string element)
{
    this.SuspendLayout();
    m_clb_configuration_files.Items.Add(element);
    this.ResumeLayout();
    this.PerformLayout();
}
public string getFileChecked()
{
    return m_fileselected;
}
public void setDefault()
{
	// IndexOf returns -1 when no item is named Default, and SetItemChecked then throws, so add
	// that item first.
	m_clb_configuration_files.SetItemChecked(m_clb_configuration_files.Items.IndexOf("Default"),true);
}
private void DisposeComponents()
{
	if (components != null)
	{
		components.Dispose();
	}
}
private void InitializeComponent()
{
this.m_clb_configuration_files = new System.Windows.Forms.CheckedListBox();
this.m_btnOK = new System.Windows.Forms.Button();
this.m_btnCancel = new System.Windows.Forms.Button();
this.m_lbInfo = new System.Windows.Forms.Label();
this.SuspendLayout();
// 
// m_clb_configuration_files
// 
this.m_clb_configuration_files.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.m_clb_configuration_files.BackColor = System.Drawing.Color.White;
this.m_clb_configuration_files.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.m_clb_configuration_files.CheckOnClick = true;
this.m_clb_configuration_files.FormattingEnabled = true;
this.m_clb_configuration_files.Location = new System.Drawing.Point(12, 37);
this.m_clb_configuration_files.Name = "m_clb_configuration_files";
this.m_clb_configuration_files.Size = new System.Drawing.Size(574, 137);
this.m_clb_configuration_files.TabIndex = 0;
this.m_clb_configuration_files.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
// 
// m_btnOK
// 
this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
this.m_btnOK.Location = new System.Drawing.Point(430, 181);
this.m_btnOK.Name = "m_btnOK";
this.m_btnOK.Size = new System.Drawing.Size(75, 23);
this.m_btnOK.TabIndex = 2;
this.m_btnOK.Text = "OK";
this.m_btnOK.UseVisualStyleBackColor = true;
this.m_btnOK.Click += new System.EventHandler(this.m_btnOk_Click);
// 
// m_btnCancel
// 
this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
this.m_btnCancel.Location = new System.Drawing.Point(511, 181);
this.m_btnCancel.Name = "m_btnCancel";
this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
this.m_btnCancel.TabIndex = 3;
this.m_btnCancel.Text = "Cancel";
this.m_btnCancel.UseVisualStyleBackColor = true;
this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
// 
// m_lbInfo
// 
this.m_lbInfo.AutoSize = true;
this.m_lbInfo.Location = new System.Drawing.Point(9, 9);
this.m_lbInfo.Name = "m_lbInfo";
this.m_lbInfo.Size = new System.Drawing.Size(239, 13);
this.m_lbInfo.TabIndex = 4;
this.m_lbInfo.Text = "Please select the frame grabber configuration file:";
// 
// SelectPcfFileForm
// 
this.AcceptButton = this.m_btnOK;
this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
this.BackColor = System.Drawing.SystemColors.Control;
this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
this.CancelButton = this.m_btnCancel;
this.ClientSize = new System.Drawing.Size(598, 216);
this.ControlBox = false;
this.Controls.Add(this.m_lbInfo);
this.Controls.Add(this.m_btnCancel);
this.Controls.Add(this.m_btnOK);
this.Controls.Add(this.m_clb_configuration_files);
this.ForeColor = System.Drawing.SystemColors.ControlText;
this.Name = "SelectPcfFileForm";
this.ShowInTaskbar = false;
this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
this.Text = "Select Configuration File";
this.TopMost = true;
this.ResumeLayout(false);
this.PerformLayout();
}
unsafe void m_btnOk_Click(object sender, EventArgs e)
{
	int i = 0;
	// Rows 0 to m_occ inclusive are checked. Row i below m_occ maps to m_filesName[m_index[i]];
	// the row at m_occ (e.g. index 2 after two matches) gives an empty string. With nothing
	// checked, configfile is kept. The list must hold m_occ + 1 rows.
	if (i <= m_occ)
	{
		do{
			if (m_clb_configuration_files.GetItemChecked(i))
			{
				if (i < m_occ)
				{
					m_fileselected = (string)m_filesName.GetValue(m_index[i]);
					break;
				}
				m_fileselected = "";
			}
		}while (++i <= m_occ);
	}
	Close();
}
void m_btnCancel_Click(object sender, EventArgs e)
{
    m_fileselected = "";
    Close();
}
void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
{
	int i = 0;
	if (i <= m_occ)
	{
		do{
			// Unchecks every other row so that at most one choice stays checked.
			if (i != e.Index)
			{
				m_clb_configuration_files.SetItemChecked(i, false);
			}
		}while (++i <= m_occ);
	}
}
/// <summary>
/// Clean up any resources being used.
/// </summary>
[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
{
	if (disposing)
	{
		try{
		DisposeComponents();
		}finally{
		base.Dispose(true);
		}
	}
	else
	{
		base.Dispose(false);
	}
}
}
}
