/*
 * Shows a message with Yes, No, Always and Never buttons. Any button click stores the matching
 * choice in mResponse and closes the form, and the choice can then be read from Response. Until a
 * button is clicked, Response stays NO, and pressing Enter acts as Yes through AcceptButton.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OrderMonkey.Forms
{
	public class YesNoAlwaysDialog : Form
	{
		// Form designer variables.
		private System.ComponentModel.IContainer components;
		private Label mLabelTxt;
		private Button mYesBtn;
		private Button mNoBtn;
		private Button mAlwaysBtn;
		private Button mNeverBtn;
		private YES_NO_RESPONSE mResponse;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mLabelTxt = new System.Windows.Forms.Label();
			this.mYesBtn = new System.Windows.Forms.Button();
			this.mNoBtn = new System.Windows.Forms.Button();
			this.mAlwaysBtn = new System.Windows.Forms.Button();
			this.mNeverBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// mLabelTxt
			// 
			this.mLabelTxt.AutoSize = true;
			this.mLabelTxt.Location = new System.Drawing.Point( 3, 9 );
			this.mLabelTxt.Name = "mLabelTxt";
			this.mLabelTxt.Size = new System.Drawing.Size( 35, 13 );
			this.mLabelTxt.TabIndex = 0;
			this.mLabelTxt.Text = "label1";
			// 
			// mYesBtn
			// 
			this.mYesBtn.Location = new System.Drawing.Point( 60, 49 );
			this.mYesBtn.Name = "mYesBtn";
			this.mYesBtn.Size = new System.Drawing.Size( 75, 23 );
			this.mYesBtn.TabIndex = 1;
			this.mYesBtn.Text = "&Yes";
			this.mYesBtn.UseVisualStyleBackColor = true;
			this.mYesBtn.Click += new System.EventHandler( this.Button_Click );
			// 
			// mNoBtn
			// 
			this.mNoBtn.Location = new System.Drawing.Point( 141, 49 );
			this.mNoBtn.Name = "mNoBtn";
			this.mNoBtn.Size = new System.Drawing.Size( 75, 23 );
			this.mNoBtn.TabIndex = 2;
			this.mNoBtn.Text = "&No";
			this.mNoBtn.UseVisualStyleBackColor = true;
			this.mNoBtn.Click += new System.EventHandler( this.Button_Click );
			// 
			// mAlwaysBtn
			// 
			this.mAlwaysBtn.Location = new System.Drawing.Point( 222, 49 );
			this.mAlwaysBtn.Name = "mAlwaysBtn";
			this.mAlwaysBtn.Size = new System.Drawing.Size( 75, 23 );
			this.mAlwaysBtn.TabIndex = 3;
			this.mAlwaysBtn.Text = "&Always";
			this.mAlwaysBtn.UseVisualStyleBackColor = true;
			this.mAlwaysBtn.Click += new System.EventHandler( this.Button_Click );
			// 
			// mNeverBtn
			// 
			this.mNeverBtn.Location = new System.Drawing.Point( 303, 49 );
			this.mNeverBtn.Name = "mNeverBtn";
			this.mNeverBtn.Size = new System.Drawing.Size( 75, 23 );
			this.mNeverBtn.TabIndex = 4;
			this.mNeverBtn.Text = "Ne&ver";
			this.mNeverBtn.UseVisualStyleBackColor = true;
			this.mNeverBtn.Click += new System.EventHandler( this.Button_Click );
			// 
			// YesNoAlwaysDialog
			// 
			this.AcceptButton = this.mYesBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 395, 86 );
			this.Controls.Add( this.mNeverBtn );
			this.Controls.Add( this.mAlwaysBtn );
			this.Controls.Add( this.mNoBtn );
			this.Controls.Add( this.mYesBtn );
			this.Controls.Add( this.mLabelTxt );
			this.Name = "YesNoAlwaysDialog";
			this.Text = "Alert";
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		/// <summary>
		/// Constructor
		/// </summary>
		public YesNoAlwaysDialog( string message, string caption )
		{
			// Must run first, because it creates mLabelTxt that the next lines write to.
			InitializeComponent();
			this.Text = caption;
			mLabelTxt.Text = message;
			// This default is what Response reports if the form closes without a button click.
			mResponse = YES_NO_RESPONSE.NO;
		}

		public YES_NO_RESPONSE Response
		{
			get { return mResponse; }
			set { mResponse = value; }
		}

		/// <summary>
		/// All four buttons share this handler, and any sender that is not Yes, No or Always is
		/// treated as NEVER.
		/// </summary>
		private void Button_Click( object sender, EventArgs e )
		{
			if( sender == mYesBtn )
				mResponse = YES_NO_RESPONSE.YES;
			else if( sender == mNoBtn )
				mResponse = YES_NO_RESPONSE.NO;
			else if( sender == mAlwaysBtn )
				mResponse = YES_NO_RESPONSE.ALWAYS;
			else
				mResponse = YES_NO_RESPONSE.NEVER;
			Close();
		}

		public enum YES_NO_RESPONSE
		{
			YES = 0,
			NO = 1,
			ALWAYS = 2,
			NEVER = 3
		}

	}
}
