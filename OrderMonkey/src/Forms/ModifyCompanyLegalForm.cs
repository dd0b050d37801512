/*
 * Runs a dialog that edits one company's legal text, one tab page at a time, behind Back, Next and
 * Cancel buttons. Each page control reports its completion state through the static
 * pageCompleteCB, which enables or disables Next. Leaving the company page loads that company's
 * saved legal info into the later pages. Next and Back choose the text page or the PDF page from
 * the legal type control's SimpleText flag. Finish sets Success and closes; the caller then reads
 * getInfo and SelectedCompany.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OrderMonkey.Database;
using OrderMonkey.Database.Structures;
using OrderMonkey.Forms.SetupWizard.LegalWizard;

namespace OrderMonkey.Forms
{
	/// <summary>
	/// Six-page wizard: company, legal type, trade-in text, then either the plain-text page (index
	/// 3) or the PDF page (index 4), then a finish page. Next and Back step over whichever of pages
	/// 3 and 4 does not apply.
	/// </summary>
	public class ModifyCompanyLegalForm : Form
	{
		/// <summary>
		/// Set true only by Finish on the last page. Cancel and any other close leave it false.
		/// </summary>
		private bool mSuccess;
		private bool mRetroactive;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitializeComponent must run first, because every line after it uses the controls it
		/// creates.
		/// </summary>
		public ModifyCompanyLegalForm( List<CompanyInfo> companies )
		{
			InitializeComponent();
			// Cancel asks first, so its button must not end the dialog by itself (the
			// CancelButton setter gives it DialogResult.Cancel).
			mCancelBtn.DialogResult = DialogResult.None;
			// Each page is given this form as its owner object. The static callback receives that
			// object back and routes the call to this instance.
			mSelectCompany.setCompletedCB( this, new OrderMonkey.Forms.SetupWizard.WizardTab.CompletedCallback( ModifyCompanyLegalForm.pageCompleteCB ) );
			mLegalTypeControl.setCompletedCB( this, new OrderMonkey.Forms.SetupWizard.WizardTab.CompletedCallback( ModifyCompanyLegalForm.pageCompleteCB ) );
			mTradeInTextControl.setCompletedCB( this, new OrderMonkey.Forms.SetupWizard.WizardTab.CompletedCallback( ModifyCompanyLegalForm.pageCompleteCB ) );
			mSimpleTextControl.setCompletedCB( this, new OrderMonkey.Forms.SetupWizard.WizardTab.CompletedCallback( ModifyCompanyLegalForm.pageCompleteCB ) );
			mPdfInputControl.setCompletedCB( this, new OrderMonkey.Forms.SetupWizard.WizardTab.CompletedCallback( ModifyCompanyLegalForm.pageCompleteCB ) );

			mSelectCompany.setCompanies( companies );

			mSuccess = false;
			mRetroactive = false;
			// Raises the tab control 30 pixels, from Y 3 to -27. Pages start at Y 25, so this
			// moves the page-button row out of view, and pages change only through Back and Next.
			mTabs.Location = new Point( mTabs.Location.X, mTabs.Location.Y - 30 );

			// On page 0 Back is disabled, and Next follows the company page's Complete state.
			setTab( 0 );
		}
		public static void pageCompleteCB( object obj, Forms.SetupWizard.WizardTab tab )
		{
			// Only acts when the owner passed to setCompletedCB is this form type; other owners
			// are ignored.
			if( obj != null && obj is ModifyCompanyLegalForm )
				( (ModifyCompanyLegalForm)obj ).onPageComplete( tab );
		}
		/// <summary>
		/// Next follows whichever page raised the callback, whether or not that page is the one
		/// shown.
		/// </summary>
		public void onPageComplete( OrderMonkey.Forms.SetupWizard.WizardTab tab )
		{
			mNextBtn.Enabled = tab.Complete;
		}
		/// <summary>
		/// Returns the first WizardTab among the direct children of the selected page and skips
		/// labels. Returns null for a page with none, such as the finish page.
		/// </summary>
		private Forms.SetupWizard.WizardTab getCurrentTab()
		{
			foreach( Control ctrl in mTabs.SelectedTab.Controls )
				if( ctrl is Forms.SetupWizard.WizardTab )
					return (Forms.SetupWizard.WizardTab)ctrl;
			return null;
		}
		/// <summary>
		/// An index outside 0..TabCount-1 is ignored, so nothing changes. For example, Next from
		/// the text page (3) asks for 5, the finish page.
		/// </summary>
		private void setTab( int index )
		{
			if( index >= 0 && index < mTabs.TabCount )
			{
				mTabs.SelectedIndex = index;
				Forms.SetupWizard.WizardTab currTab = getCurrentTab();

				mBackBtn.Enabled = ( index > 0 );
				// The finish page holds no WizardTab, so a null tab leaves Next enabled; there it
				// reads "Finish".
				mNextBtn.Enabled = ( currTab == null || currTab.Complete );
				if( mTabs.SelectedIndex == mTabs.TabCount - 1 )
					mNextBtn.Text = "&Finish";
				else
					mNextBtn.Text = "&Next";
			}
		}
		/// <summary>
		/// Builds a new object from the page controls and does not read the database. It is meant
		/// to be read after Success is true. Each fillInfo takes it by ref.
		/// </summary>
		public CompanyLegalInfo getInfo()
		{
			CompanyLegalInfo info = new CompanyLegalInfo();
			mLegalTypeControl.fillInfo( ref info );
			mTradeInTextControl.fillInfo( ref info );
			// UsePDF is read only after the earlier pages have filled info, so those calls must
			// come first. Only the matching text page contributes.
			if( !info.UsePDF )
				mSimpleTextControl.fillInfo( ref info );
			else
				mPdfInputControl.fillInfo( ref info );

			return info;
		}
		public bool Success
		{
			get { return mSuccess; }
		}
		public bool Retroactive
		{
			get { return mRetroactive; }
		}
		public OrderMonkey.Database.Structures.CompanyInfo SelectedCompany
		{
			get { return mSelectCompany.SelectedCompany; }
		}
		/// <summary>
		/// Worked cases: finish page (5) goes to 3 when SimpleText is set, otherwise to 4. The PDF
		/// page (4) goes to 2, and every other page goes back one.
		/// </summary>
		private void mBackBtn_Click( object sender, EventArgs e )
		{
			if( mTabs.SelectedIndex > 0 )
			{
				Forms.SetupWizard.WizardTab currTab = getCurrentTab();
				if( mTabs.SelectedIndex == mTabs.TabCount - 1 )
				{
					// From the finish page, plain text goes back two pages to the text page,
					// skipping the PDF page.
					if( mLegalTypeControl.SimpleText )
						setTab( mTabs.SelectedIndex - 2 );
					else
						setTab( mTabs.SelectedIndex - 1 );
				}
				else
				{
					// The PDF page is reached straight from trade-in text, so Back also skips the
					// text page.
					if( currTab == mPdfInputControl )
						setTab( mTabs.SelectedIndex - 2 );
					else
						setTab( mTabs.SelectedIndex - 1 );
				}
			}
		}

		/// <summary>
		/// Because the constructor cleared the button's DialogResult, both a click and the Escape
		/// key (CancelButton) reach this prompt. Answering No keeps the dialog open.
		/// </summary>
		private void mCancelBtn_Click( object sender, EventArgs e )
		{
			DialogResult res = MessageBox.Show( "Are you sure you want to cancel?", "Confirm cancel", MessageBoxButtons.YesNo );
			if( res == DialogResult.Yes )
			{
				mSuccess = false;
				Close();
			}
		}

		/// <summary>
		/// canProceed is asked only after Complete is true, and it can still refuse the step.
		/// </summary>
		private void mNextBtn_Click( object sender, EventArgs e )
		{
			Forms.SetupWizard.WizardTab currTab = getCurrentTab();
			// On the finish page getCurrentTab returns null, so Finish always takes the else
			// branch.
			if( currTab != null && currTab.Complete && getCurrentTab().canProceed() )
			{
				// The load runs every time Next leaves the company page. Coming back and pressing
				// Next again reloads the saved info over any edits made on the later pages.
				if( currTab == mSelectCompany )
				{
					// Load new company's info.
					CompanyLegalInfo info_current = null;
					// A failed load is shown and the wizard stays on this page, so no empty pages
					// can overwrite the saved legal info.
					try { info_current = DatabaseManager.Instance.DBInstance.GetCompanyLegal( mSelectCompany.SelectedCompany.Id ); }
					catch( Exception ex ) { MessageBox.Show( "The legal information could not be read: " + ex.Message, "Error" ); return; }

					mLegalTypeControl.setInfo( info_current );
					mTradeInTextControl.setInfo( info_current );
					// A null result, meaning no saved record, is passed on to the text page as
					// well as the first two pages.
					if( info_current == null || !info_current.UsePDF )
						mSimpleTextControl.setInfo( info_current );
					else
						mPdfInputControl.setInfo( info_current );
				}
				// Worked cases: 0 goes to 1 and 1 goes to 2. Trade-in (2) goes to 3 with
				// SimpleText, otherwise to 4. Text page (3) goes to 5, and the PDF page (4) goes
				// to 5.
				if( mTabs.SelectedIndex < mTabs.TabCount - 1 )
				{
					if( currTab == mTradeInTextControl )
					{
						// Plain text goes to the text page (+1). PDF skips it and goes to the PDF
						// page (+2).
						if( mLegalTypeControl.SimpleText )
							setTab( mTabs.SelectedIndex + 1 );
						else
							setTab( mTabs.SelectedIndex + 2 );
					}
					else if( currTab == mSimpleTextControl )
						setTab( mTabs.SelectedIndex + 2 );
					else
						setTab( mTabs.SelectedIndex + 1 );
				}
			}
			else
			{
				// An incomplete or refused page does nothing, except on the last page, which saves
				// and closes.
				if( mTabs.SelectedIndex == mTabs.TabCount - 1 )
				{
					// Success is set before Close, so the caller reads true once the dialog
					// returns.
					mSuccess = true;
					Close();
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The pages are added to mTabs in declaration order: mSelectTab 0, tabPage1 1,
		/// mTransactionPage 2, mTextPage 3, tabPage4 4, tabPage2 5. The +2 and -2 steps in the
		/// navigation depend on this order.
		/// </summary>
		private TabControl mTabs;
		private TabPage mSelectTab;
		private OrderMonkey.Forms.SetupWizard.SelectCompany mSelectCompany;
		private TabPage tabPage1;
		private TabPage mTransactionPage;
		private TabPage mTextPage;
		private Button mBackBtn;
		private Button mCancelBtn;
		private Button mNextBtn;
		private OrderMonkey.Forms.SetupWizard.LegalWizard.LegalTypeControl mLegalTypeControl;

		private Label label1;
		private OrderMonkey.Forms.SetupWizard.LegalWizard.TradeInTextControl mTradeInTextControl;
		private OrderMonkey.Forms.SetupWizard.LegalWizard.SimpleTextControl mSimpleTextControl;
		private TabPage tabPage4;
		private OrderMonkey.Forms.SetupWizard.LegalWizard.PDFInputControl mPdfInputControl;
		private TabPage tabPage2;
		private Label label2;

		/// <summary>
		/// Next starts disabled here. The Cancel DialogResult set here is cleared again by the
		/// constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mTabs = new System.Windows.Forms.TabControl();
			this.mSelectTab = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.mSelectCompany = new OrderMonkey.Forms.SetupWizard.SelectCompany();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.mLegalTypeControl = new OrderMonkey.Forms.SetupWizard.LegalWizard.LegalTypeControl();
			this.mTransactionPage = new System.Windows.Forms.TabPage();
			this.mTradeInTextControl = new OrderMonkey.Forms.SetupWizard.LegalWizard.TradeInTextControl();
			this.mTextPage = new System.Windows.Forms.TabPage();
			this.mSimpleTextControl = new OrderMonkey.Forms.SetupWizard.LegalWizard.SimpleTextControl();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.mPdfInputControl = new OrderMonkey.Forms.SetupWizard.LegalWizard.PDFInputControl();
			this.mBackBtn = new System.Windows.Forms.Button();
			this.mCancelBtn = new System.Windows.Forms.Button();
			this.mNextBtn = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.mTabs.SuspendLayout();
			this.mSelectTab.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.mTransactionPage.SuspendLayout();
			this.mTextPage.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// mTabs
			// 
			this.mTabs.Appearance = System.Windows.Forms.TabAppearance.Buttons;
			this.mTabs.Controls.Add(this.mSelectTab);
			this.mTabs.Controls.Add(this.tabPage1);
			this.mTabs.Controls.Add(this.mTransactionPage);
			this.mTabs.Controls.Add(this.mTextPage);
			this.mTabs.Controls.Add(this.tabPage4);
			this.mTabs.Controls.Add(this.tabPage2);
			this.mTabs.Location = new System.Drawing.Point(7, 3);
			this.mTabs.Name = "mTabs";
			this.mTabs.SelectedIndex = 0;
			this.mTabs.Size = new System.Drawing.Size(617, 381);
			this.mTabs.TabIndex = 1;
			this.mTabs.TabStop = false;
			// 
			// mSelectTab
			// 
			this.mSelectTab.Controls.Add(this.label1);
			this.mSelectTab.Controls.Add(this.mSelectCompany);
			this.mSelectTab.Location = new System.Drawing.Point(4, 25);
			this.mSelectTab.Name = "mSelectTab";
			this.mSelectTab.Padding = new System.Windows.Forms.Padding(3);
			this.mSelectTab.Size = new System.Drawing.Size(609, 352);
			this.mSelectTab.TabIndex = 3;
			this.mSelectTab.Text = "tabPage4";
			this.mSelectTab.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(395, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "This allows you to add text above the trade-in nformation and to the end of quotes" +
				".";
			// 
			// mSelectCompany
			// 
			this.mSelectCompany.Location = new System.Drawing.Point(6, 57);
			this.mSelectCompany.Name = "mSelectCompany";
			this.mSelectCompany.Size = new System.Drawing.Size(502, 233);
			this.mSelectCompany.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.mLegalTypeControl);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(609, 352);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// mLegalTypeControl
			// 
			this.mLegalTypeControl.Location = new System.Drawing.Point(9, 8);
			this.mLegalTypeControl.Name = "mLegalTypeControl";
			this.mLegalTypeControl.SimpleText = false;
			this.mLegalTypeControl.Size = new System.Drawing.Size(367, 175);
			this.mLegalTypeControl.TabIndex = 0;
			// 
			// mTransactionPage
			// 
			this.mTransactionPage.Controls.Add(this.mTradeInTextControl);
			this.mTransactionPage.Location = new System.Drawing.Point(4, 25);
			this.mTransactionPage.Name = "mTransactionPage";
			this.mTransactionPage.Padding = new System.Windows.Forms.Padding(3);
			this.mTransactionPage.Size = new System.Drawing.Size(609, 352);
			this.mTransactionPage.TabIndex = 1;
			this.mTransactionPage.Text = "tabPage2";
			this.mTransactionPage.UseVisualStyleBackColor = true;
			// 
			// mTradeInTextControl
			// 
			this.mTradeInTextControl.Location = new System.Drawing.Point(3, 6);
			this.mTradeInTextControl.Name = "mTradeInTextControl";
			this.mTradeInTextControl.Size = new System.Drawing.Size(532, 282);
			this.mTradeInTextControl.TabIndex = 0;
			// 
			// mTextPage
			// 
			this.mTextPage.Controls.Add(this.mSimpleTextControl);
			this.mTextPage.Location = new System.Drawing.Point(4, 25);
			this.mTextPage.Name = "mTextPage";
			this.mTextPage.Padding = new System.Windows.Forms.Padding(3);
			this.mTextPage.Size = new System.Drawing.Size(609, 352);
			this.mTextPage.TabIndex = 2;
			this.mTextPage.Text = "tabPage3";
			this.mTextPage.UseVisualStyleBackColor = true;
			// 
			// mSimpleTextControl
			// 
			this.mSimpleTextControl.Location = new System.Drawing.Point(5, 3);
			this.mSimpleTextControl.Name = "mSimpleTextControl";
			this.mSimpleTextControl.Size = new System.Drawing.Size(590, 332);
			this.mSimpleTextControl.TabIndex = 0;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.mPdfInputControl);
			this.tabPage4.Location = new System.Drawing.Point(4, 25);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(609, 352);
			this.tabPage4.TabIndex = 4;
			this.tabPage4.Text = "tabPage4";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// mPdfInputControl
			// 
			this.mPdfInputControl.Location = new System.Drawing.Point(1, 1);
			this.mPdfInputControl.Name = "mPdfInputControl";
			this.mPdfInputControl.Size = new System.Drawing.Size(547, 248);
			this.mPdfInputControl.TabIndex = 0;
			// 
			// mBackBtn
			// 
			this.mBackBtn.Location = new System.Drawing.Point(11, 401);
			this.mBackBtn.Name = "mBackBtn";
			this.mBackBtn.Size = new System.Drawing.Size(75, 23);
			this.mBackBtn.TabIndex = 29;
			this.mBackBtn.Text = "&Back";
			this.mBackBtn.UseVisualStyleBackColor = true;
			this.mBackBtn.Click += new System.EventHandler(this.mBackBtn_Click);
			// 
			// mCancelBtn
			// 
			this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancelBtn.Location = new System.Drawing.Point(545, 401);
			this.mCancelBtn.Name = "mCancelBtn";
			this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
			this.mCancelBtn.TabIndex = 28;
			this.mCancelBtn.Text = "C&ancel";
			this.mCancelBtn.UseVisualStyleBackColor = true;
			this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
			// 
			// mNextBtn
			// 
			this.mNextBtn.Enabled = false;
			this.mNextBtn.Location = new System.Drawing.Point(464, 401);
			this.mNextBtn.Name = "mNextBtn";
			this.mNextBtn.Size = new System.Drawing.Size(75, 23);
			this.mNextBtn.TabIndex = 27;
			this.mNextBtn.Text = "&Next";
			this.mNextBtn.UseVisualStyleBackColor = true;
			this.mNextBtn.Click += new System.EventHandler(this.mNextBtn_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(609, 352);
			this.tabPage2.TabIndex = 5;
			this.tabPage2.Text = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(18, 28);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(163, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Click Finish to save your settings.";
			// 
			// ModifyCompanyLegalForm
			// 
			this.AcceptButton = this.mNextBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.mCancelBtn;
			this.ClientSize = new System.Drawing.Size(628, 436);
			this.Controls.Add(this.mBackBtn);
			this.Controls.Add(this.mCancelBtn);
			this.Controls.Add(this.mNextBtn);
			this.Controls.Add(this.mTabs);
			this.Name = "ModifyCompanyLegalForm";
			this.Text = "Modify Legal information";
			this.mTabs.ResumeLayout(false);
			this.mSelectTab.ResumeLayout(false);
			this.mSelectTab.PerformLayout();
			this.tabPage1.ResumeLayout(false);
			this.mTransactionPage.ResumeLayout(false);
			this.mTextPage.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
