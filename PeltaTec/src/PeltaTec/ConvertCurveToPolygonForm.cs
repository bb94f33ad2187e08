/*
 * Lets the user pick a smoothness from 1 to 50 with a track bar and a numeric box that mirror each
 * other, redraws the converted curve on the shared picture control as the value moves, and exposes
 * the last value through Smoothness once OK or Cancel closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PeltaTec;

public class ConvertCurveToPolygonForm : TalmeRia.SuToolExForm
{
	private IContainer components;

	private TalmeRia.SuPictureCtrl m_suPictureCtrl;

	private TrackBar tBar_smooth;

	private Button btn_ok;

	private NumericUpDown nUpDown_smooth;

	private Button button1;

	private Label label1;

	private Label label2;

	private int m_Smoothness = 25;

	/// <summary>
	/// Alternates between the two ValueChanged handlers. A user change in one control sets the
	/// other, whose nested handler draws while the flag is true and clears it; the outer handler
	/// then sets it back, so one change gives one redraw.
	/// </summary>
	private bool m_doAction = true;

	public int Smoothness => m_Smoothness;

	public ConvertCurveToPolygonForm(TalmeRia.SuPictureCtrl suPictureCtrl)
	{
		InitializeComponent();
		m_suPictureCtrl = suPictureCtrl;
	}

	private void ConvertCurveToPolygonForm_Load(object sender, EventArgs e)
	{
		ChangeCulture("TITLE_CONV_POLYGON");
	}

	private void ConvertCurveToPolygonForm_Shown(object sender, EventArgs e)
	{
		// Draws the first preview at the starting value of 25 once the form is visible.
		m_suPictureCtrl.DrawConvertedCurve(tBar_smooth.Value);
	}

	private void tBar_smooth_ValueChanged(object sender, EventArgs e)
	{
		m_Smoothness = tBar_smooth.Value;
		if ((decimal)tBar_smooth.Value != nUpDown_smooth.Value)
		{
			nUpDown_smooth.Value = tBar_smooth.Value;
		}
		if (m_doAction)
		{
			m_suPictureCtrl.DrawConvertedCurve((int)nUpDown_smooth.Value);
			m_doAction = false;
		}
		else
		{
			m_doAction = true;
		}
	}

	private void nUpDown_smooth_ValueChanged(object sender, EventArgs e)
	{
		m_Smoothness = (int)nUpDown_smooth.Value;
		if (nUpDown_smooth.Value != (decimal)tBar_smooth.Value)
		{
			tBar_smooth.Value = (int)nUpDown_smooth.Value;
		}
		if (m_doAction)
		{
			m_suPictureCtrl.DrawConvertedCurve(tBar_smooth.Value);
			m_doAction = false;
		}
		else
		{
			m_doAction = true;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.tBar_smooth = new System.Windows.Forms.TrackBar();
		this.btn_ok = new System.Windows.Forms.Button();
		this.nUpDown_smooth = new System.Windows.Forms.NumericUpDown();
		this.button1 = new System.Windows.Forms.Button();
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)this.tBar_smooth).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.nUpDown_smooth).BeginInit();
		base.SuspendLayout();
		this.tBar_smooth.Location = new System.Drawing.Point(54, 12);
		this.tBar_smooth.Maximum = 50;
		this.tBar_smooth.Minimum = 1;
		this.tBar_smooth.Name = "tBar_smooth";
		this.tBar_smooth.Size = new System.Drawing.Size(200, 45);
		this.tBar_smooth.TabIndex = 0;
		this.tBar_smooth.Value = 25;
		this.tBar_smooth.ValueChanged += new System.EventHandler(tBar_smooth_ValueChanged);
		this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btn_ok.Location = new System.Drawing.Point(54, 104);
		this.btn_ok.Name = "btn_ok";
		this.btn_ok.Size = new System.Drawing.Size(75, 23);
		this.btn_ok.TabIndex = 1;
		this.btn_ok.Tag = "BTN_OK";
		this.btn_ok.Text = "OK";
		this.btn_ok.UseVisualStyleBackColor = true;
		this.nUpDown_smooth.Location = new System.Drawing.Point(119, 63);
		NumericUpDown numericUpDown = this.nUpDown_smooth;
		int[] array = new int[4];
		array[0] = 50;
		numericUpDown.Maximum = new decimal(array);
		NumericUpDown numericUpDown2 = this.nUpDown_smooth;
		int[] array2 = new int[4];
		array2[0] = 1;
		numericUpDown2.Minimum = new decimal(array2);
		this.nUpDown_smooth.Name = "nUpDown_smooth";
		this.nUpDown_smooth.Size = new System.Drawing.Size(70, 19);
		this.nUpDown_smooth.TabIndex = 2;
		NumericUpDown numericUpDown3 = this.nUpDown_smooth;
		int[] array3 = new int[4];
		array3[0] = 25;
		numericUpDown3.Value = new decimal(array3);
		this.nUpDown_smooth.ValueChanged += new System.EventHandler(nUpDown_smooth_ValueChanged);
		this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.button1.Location = new System.Drawing.Point(179, 104);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(75, 23);
		this.button1.TabIndex = 3;
		this.button1.Tag = "BTN_CANCEL";
		this.button1.Text = "Cancel";
		this.button1.UseVisualStyleBackColor = true;
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(12, 21);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(35, 12);
		this.label1.TabIndex = 4;
		this.label1.Tag = "LBL_CONV_POLYGON_SMOOTH";
		this.label1.Text = "滑らか";
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(265, 21);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(27, 12);
		this.label2.TabIndex = 5;
		this.label2.Tag = "LBL_CONV_POLYGON_ROUGH";
		this.label2.Text = "粗い";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(304, 138);
		base.Controls.Add(this.label2);
		base.Controls.Add(this.label1);
		base.Controls.Add(this.button1);
		base.Controls.Add(this.nUpDown_smooth);
		base.Controls.Add(this.btn_ok);
		base.Controls.Add(this.tBar_smooth);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "ConvertCurveToPolygonForm";
		base.ShowIcon = false;
		this.Text = "曲面 -> 多角形変換";
		base.Load += new System.EventHandler(ConvertCurveToPolygonForm_Load);
		base.Shown += new System.EventHandler(ConvertCurveToPolygonForm_Shown);
		((System.ComponentModel.ISupportInitialize)this.tBar_smooth).EndInit();
		((System.ComponentModel.ISupportInitialize)this.nUpDown_smooth).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
