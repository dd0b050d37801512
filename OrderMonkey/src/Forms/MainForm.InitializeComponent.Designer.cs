using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OrderMonkey.Forms.Controls;

namespace OrderMonkey.Forms
{
	public partial class MainForm
	{
		void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			groupBox1 = new GroupBox();
			mCompanyInfoBox = new OrderMonkeyTextBox();
			mCompanyListBox = new ListBox();
			mChangeCompanyBtn = new Button();
			mCompanyLogo = new PictureBox();
			mInfoGroup = new GroupBox();
			mValidDate = new DateTimePicker();
			mValidLbl = new Label();
			mStatusCombo = new ComboBox();
			mTypeCombo = new ComboBox();
			mConvertBtn = new Button();
			mReferenceTxt = new OrderMonkeyTextBox();
			mPONumberTxt = new TextBox();
			mEditFormBtn = new Button();
			label45 = new Label();
			label3 = new Label();
			mCurrentDate = new DateTimePicker();
			label1 = new Label();
			mMenu = new MenuStrip();
			fileToolStripMenuItem = new ToolStripMenuItem();
			newToolStripMenuItem = new ToolStripMenuItem();
			saveFormToolStripMenuItem = new ToolStripMenuItem();
			openSearchToolStripMenuItem = new ToolStripMenuItem();
			previewToolStripMenuItem = new ToolStripMenuItem();
			mPreviewWorksheetToolStripMenuItem = new ToolStripMenuItem();
			mPreviewOrderToolStripMenuItem = new ToolStripMenuItem();
			mPreviewQuoteToolStripMenuItem = new ToolStripMenuItem();
			mPreviewInvoiceToolStripMenuItem = new ToolStripMenuItem();
			mPreviewDealToolStripMenuItem = new ToolStripMenuItem();
			exportToPDFToolStripMenuItem = new ToolStripMenuItem();
			mExportWorksheetToolStripMenuItem = new ToolStripMenuItem();
			mExportOrderToolStripMenuItem = new ToolStripMenuItem();
			mExportQuoteToolStripMenuItem = new ToolStripMenuItem();
			mExportInvoiceToolStripMenuItem = new ToolStripMenuItem();
			mExportDealToolStripMenuItem = new ToolStripMenuItem();
			printToolStripMenuItem = new ToolStripMenuItem();
			mPrintWorksheetToolStripMenuItem = new ToolStripMenuItem();
			mPrintQuoteToolStripMenuItem = new ToolStripMenuItem();
			mPrintOrderToolStripMenuItem = new ToolStripMenuItem();
			mPrintDealToolStripMenuItem = new ToolStripMenuItem();
			emailAsAttachmentToolStripMenuItem = new ToolStripMenuItem();
			mEmailOrderToolStripMenuItem = new ToolStripMenuItem();
			mEmailQuoteToolStripMenuItem = new ToolStripMenuItem();
			mEmailInvoiceToolStripMenuItem = new ToolStripMenuItem();
			mEmailWorksheetToolStripMenuItem = new ToolStripMenuItem();
			mEmailDealToolStripMenuItem = new ToolStripMenuItem();
			preferencesToolStripMenuItem = new ToolStripMenuItem();
			exitToolStripMenuItem = new ToolStripMenuItem();
			addToolStripMenuItem = new ToolStripMenuItem();
			companyToolStripMenuItem = new ToolStripMenuItem();
			salesmanToolStripMenuItem = new ToolStripMenuItem();
			customersToolStripMenuItem = new ToolStripMenuItem();
			salesItemsToolStripMenuItem = new ToolStripMenuItem();
			modifyToolStripMenuItem = new ToolStripMenuItem();
			companyToolStripMenuItem1 = new ToolStripMenuItem();
			basicInfoToolStripMenuItem = new ToolStripMenuItem();
			legalInfoToolStripMenuItem = new ToolStripMenuItem();
			salespersonToolStripMenuItem = new ToolStripMenuItem();
			mergeSalespersonToolStripMenuItem = new ToolStripMenuItem();
			dToolStripMenuItem = new ToolStripMenuItem();
			backupToolStripMenuItem = new ToolStripMenuItem();
			restoreToolStripMenuItem = new ToolStripMenuItem();
			modifySalesItemsToolStripMenuItem = new ToolStripMenuItem();
			clearSalesItemsToolStripMenuItem = new ToolStripMenuItem();
			clearCustomersToolStripMenuItem = new ToolStripMenuItem();
			clearDatabaseToolStripMenuItem = new ToolStripMenuItem();
			reportsToolStripMenuItem = new ToolStripMenuItem();
			newToolStripMenuItem1 = new ToolStripMenuItem();
			openToolStripMenuItem = new ToolStripMenuItem();
			serverToolStripMenuItem = new ToolStripMenuItem();
			settingsToolStripMenuItem = new ToolStripMenuItem();
			mRestoreConnectionToolStripMenuItem = new ToolStripMenuItem();
			mDownloadSalesItemsToolStripMenuItem = new ToolStripMenuItem();
			mGoOfflineToolStripMenuItem = new ToolStripMenuItem();
			helpToolStripMenuItem = new ToolStripMenuItem();
			aboutToolStripMenuItem = new ToolStripMenuItem();
			mBillingGrpBox = new GroupBox();
			mBillingCountyTxt = new AutoCompleteControl();
			mCreateNewBillChk = new CheckBox();
			label40 = new Label();
			mCopyToShippingBtn = new Button();
			mBillingClearBtn = new Button();
			mBillingEmailTxt = new AutoCompleteControl();
			mBillingFaxTxt = new AutoCompleteControl();
			label23 = new Label();
			mBillingPhoneTxt = new AutoCompleteControl();
			mBillingContactTxt = new AutoCompleteControl();
			mBillingZipTxt = new AutoCompleteControl();
			mBillingStateTxt = new AutoCompleteControl();
			mBillingCityTxt = new AutoCompleteControl();
			mBillingAddr2Txt = new AutoCompleteControl();
			mBillingAddr1Txt = new AutoCompleteControl();
			mBillingCompanyNameTxt = new AutoCompleteControl();
			mBillingIDTxt = new AutoCompleteControl();
			label12 = new Label();
			label11 = new Label();
			label8 = new Label();
			label10 = new Label();
			label9 = new Label();
			label7 = new Label();
			label6 = new Label();
			label5 = new Label();
			label2 = new Label();
			label4 = new Label();
			mChangeSalesmanBtn = new Button();
			mSalesmanListBox = new ListBox();
			mShippingGrpBox = new GroupBox();
			mCreateNewShipChk = new CheckBox();
			mShippingCountyTxt = new AutoCompleteControl();
			label49 = new Label();
			mCopyToBillingBtn = new Button();
			mShippingClearBtn = new Button();
			mShippingEmailTxt = new AutoCompleteControl();
			mShippingFaxTxt = new AutoCompleteControl();
			mShippingContactTxt = new AutoCompleteControl();
			label13 = new Label();
			mShippingPhoneTxt = new AutoCompleteControl();
			mShippingZipTxt = new AutoCompleteControl();
			mShippingStateTxt = new AutoCompleteControl();
			mShippingCityTxt = new AutoCompleteControl();
			mShippingAddr2Txt = new AutoCompleteControl();
			mShippingAddr1Txt = new AutoCompleteControl();
			mShippingCompanyNameTxt = new AutoCompleteControl();
			mShippingIDTxt = new AutoCompleteControl();
			label14 = new Label();
			label15 = new Label();
			label16 = new Label();
			label17 = new Label();
			label18 = new Label();
			label19 = new Label();
			label20 = new Label();
			label21 = new Label();
			label22 = new Label();
			label24 = new Label();
			mSaveFormBtn = new Button();
			mCashRadio = new RadioButton();
			mFinanceRadio = new RadioButton();
			mPaymentGroup = new GroupBox();
			label56 = new Label();
			mFET_TaxableTxt = new OrderMonkeyTextBox();
			label55 = new Label();
			mRentalPaidTxt = new OrderMonkeyTextBox();
			label52 = new Label();
			mFETTxt = new OrderMonkeyTextBox();
			label51 = new Label();
			mOnAccountRadio = new RadioButton();
			mSalesTaxTxt = new OrderMonkeyTextBox();
			label44 = new Label();
			mDownPaymentTxt = new OrderMonkeyTextBox();
			mFinanceRateTxt = new OrderMonkeyTextBox();
			label29 = new Label();
			mFinanceCommentsTxt = new OrderMonkeyTextBox();
			mInsuranceChk = new CheckBox();
			mInsurancetxt = new OrderMonkeyTextBox();
			label28 = new Label();
			mFinanceDurationNumeric = new NumericUpDown();
			label27 = new Label();
			label26 = new Label();
			panel1 = new Panel();
			mTotalsGroup = new GroupBox();
			panel2 = new Panel();
			mTotalRentalRecap = new TextBox();
			label36 = new Label();
			mTotalDownTxt = new TextBox();
			label57 = new Label();
			mTotalDueTxt = new TextBox();
			label54 = new Label();
			label25 = new Label();
			mTotalTaxableTxt = new TextBox();
			mTotalExtrasTxt = new TextBox();
			label53 = new Label();
			label30 = new Label();
			mSalePriceDiscountLbl = new Label();
			mTotalUnitTxt = new TextBox();
			mTotalTaxTxt = new TextBox();
			label31 = new Label();
			label35 = new Label();
			mTotalCostsTxt = new TextBox();
			label32 = new Label();
			mProfitPercentLabel = new Label();
			mTotalAllowanceTxt = new TextBox();
			mTotalProfitTxt = new TextBox();
			label33 = new Label();
			label37 = new Label();
			mTotalBookTxt = new TextBox();
			mTotalActualSaleTxt = new TextBox();
			label34 = new Label();
			label38 = new Label();
			mTotalOverAllowTxt = new TextBox();
			mTotalLessOverAllow = new TextBox();
			mSalePriceLbl = new Label();
			label39 = new Label();
			mTotalSaleTxt = new TextBox();
			groupBox3 = new GroupBox();
			mSalesmanNameTxt = new OrderMonkeyTextBox();
			mTabs = new TabControl();
			mCustomerTab = new TabPage();
			mDiscountPercentTxt = new OrderMonkeyTextBox();
			label42 = new Label();
			mDiscountCommentsTxt = new TextBox();
			label41 = new Label();
			mPaymentTab = new TabPage();
			label48 = new Label();
			mPOCommentsTxt = new TextBox();
			label46 = new Label();
			label43 = new Label();
			mCommentsTxt = new TextBox();
			mSaleTab = new TabPage();
			mOrderTable = new Controls.OrderTable();
			mExpensesTab = new TabPage();
			label50 = new Label();
			mExpensesTable = new Controls.ExpensesTable();
			mTradeInTab = new TabPage();
			mTradeTable = new Controls.TradeInTable();
			mNotesTab = new TabPage();
			mNotesTxt = new TextBox();
			label47 = new Label();
			mStatusBar = new StatusStrip();
			mStatus = new ToolStripStatusLabel();
			mStatusTxt = new ToolStripStatusLabel();
			toolStripStatusLabel3 = new ToolStripStatusLabel();
			mConnectionStatus = new ToolStripStatusLabel();
			mPrintInvoiceToolStripMenuItem = new ToolStripMenuItem();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(mCompanyLogo)).BeginInit();
			mInfoGroup.SuspendLayout();
			mMenu.SuspendLayout();
			mBillingGrpBox.SuspendLayout();
			mShippingGrpBox.SuspendLayout();
			mPaymentGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(mFinanceDurationNumeric)).BeginInit();
			panel1.SuspendLayout();
			mTotalsGroup.SuspendLayout();
			panel2.SuspendLayout();
			groupBox3.SuspendLayout();
			mTabs.SuspendLayout();
			mCustomerTab.SuspendLayout();
			mPaymentTab.SuspendLayout();
			mSaleTab.SuspendLayout();
			mExpensesTab.SuspendLayout();
			mTradeInTab.SuspendLayout();
			mNotesTab.SuspendLayout();
			mStatusBar.SuspendLayout();
			SuspendLayout();
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(mCompanyInfoBox);
			groupBox1.Controls.Add(mCompanyListBox);
			groupBox1.Controls.Add(mChangeCompanyBtn);
			groupBox1.Controls.Add(mCompanyLogo);
			groupBox1.Location = new System.Drawing.Point(3, 3);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(418, 183);
			groupBox1.TabIndex = 5;
			groupBox1.TabStop = false;
			groupBox1.Text = "Company";
			// 
			// mCompanyInfoBox
			// 
			mCompanyInfoBox.DefaultBackground = System.Drawing.SystemColors.Control;
			mCompanyInfoBox.Location = new System.Drawing.Point(9, 15);
			mCompanyInfoBox.Multiline = true;
			mCompanyInfoBox.Name = "mCompanyInfoBox";
			mCompanyInfoBox.ReadOnly = true;
			mCompanyInfoBox.Size = new System.Drawing.Size(251, 104);
			mCompanyInfoBox.TabIndex = 61;
			mCompanyInfoBox.TabStop = false;
			// 
			// mCompanyListBox
			// 
			mCompanyListBox.FormattingEnabled = true;
			mCompanyListBox.Location = new System.Drawing.Point(75, 53);
			mCompanyListBox.Name = "mCompanyListBox";
			mCompanyListBox.Size = new System.Drawing.Size(195, 95);
			mCompanyListBox.TabIndex = 6;
			mCompanyListBox.TabStop = false;
			mCompanyListBox.Visible = false;
			mCompanyListBox.SelectedIndexChanged += mCompanyListBox_SelectedIndexChanged;
			mCompanyListBox.Leave += mCompanyListBox_Leave;
			mCompanyListBox.KeyPress += mCompanyListBox_KeyPress;
			mCompanyListBox.Click += mCompanyListBox_Leave;
			// 
			// mChangeCompanyBtn
			// 
			mChangeCompanyBtn.Location = new System.Drawing.Point(9, 148);
			mChangeCompanyBtn.Name = "mChangeCompanyBtn";
			mChangeCompanyBtn.Size = new System.Drawing.Size(95, 20);
			mChangeCompanyBtn.TabIndex = 60;
			mChangeCompanyBtn.Text = "Select Company";
			mChangeCompanyBtn.UseVisualStyleBackColor = true;
			mChangeCompanyBtn.Click += mChangeCompanyBtn_Click;
			// 
			// mCompanyLogo
			// 
			mCompanyLogo.Location = new System.Drawing.Point(266, 11);
			mCompanyLogo.Name = "mCompanyLogo";
			mCompanyLogo.Size = new System.Drawing.Size(140, 134);
			mCompanyLogo.SizeMode = PictureBoxSizeMode.Zoom;
			mCompanyLogo.TabIndex = 4;
			mCompanyLogo.TabStop = false;
			// 
			// mInfoGroup
			// 
			mInfoGroup.Controls.Add(mValidDate);
			mInfoGroup.Controls.Add(mValidLbl);
			mInfoGroup.Controls.Add(mStatusCombo);
			mInfoGroup.Controls.Add(mTypeCombo);
			mInfoGroup.Controls.Add(mConvertBtn);
			mInfoGroup.Controls.Add(mReferenceTxt);
			mInfoGroup.Controls.Add(mPONumberTxt);
			mInfoGroup.Controls.Add(mEditFormBtn);
			mInfoGroup.Controls.Add(label45);
			mInfoGroup.Controls.Add(label3);
			mInfoGroup.Controls.Add(mCurrentDate);
			mInfoGroup.Controls.Add(label1);
			mInfoGroup.Location = new System.Drawing.Point(688, 3);
			mInfoGroup.Name = "mInfoGroup";
			mInfoGroup.Size = new System.Drawing.Size(245, 183);
			mInfoGroup.TabIndex = 6;
			mInfoGroup.TabStop = false;
			mInfoGroup.Text = "Form Information";
			// 
			// mValidDate
			// 
			mValidDate.Format = DateTimePickerFormat.Short;
			mValidDate.Location = new System.Drawing.Point(138, 148);
			mValidDate.Name = "mValidDate";
			mValidDate.Size = new System.Drawing.Size(100, 20);
			mValidDate.TabIndex = 78;
			// 
			// mValidLbl
			// 
			mValidLbl.AutoSize = true;
			mValidLbl.Location = new System.Drawing.Point(6, 152);
			mValidLbl.Name = "mValidLbl";
			mValidLbl.Size = new System.Drawing.Size(52, 13);
			mValidLbl.TabIndex = 77;
			mValidLbl.Text = "Valid until";
			// 
			// mStatusCombo
			// 
			mStatusCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			mStatusCombo.FormattingEnabled = true;
			mStatusCombo.Location = new System.Drawing.Point(9, 47);
			mStatusCombo.Name = "mStatusCombo";
			mStatusCombo.Size = new System.Drawing.Size(84, 21);
			mStatusCombo.TabIndex = 76;
			mStatusCombo.SelectedIndexChanged += Generic_ValueChanged;
			// 
			// mTypeCombo
			// 
			mTypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			mTypeCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			mTypeCombo.FormattingEnabled = true;
			mTypeCombo.Location = new System.Drawing.Point(9, 15);
			mTypeCombo.Name = "mTypeCombo";
			mTypeCombo.Size = new System.Drawing.Size(227, 28);
			mTypeCombo.TabIndex = 75;
			mTypeCombo.SelectedIndexChanged += mTypeCombo_SelectedIndexChanged;
			// 
			// mConvertBtn
			// 
			mConvertBtn.Location = new System.Drawing.Point(170, 46);
			mConvertBtn.Name = "mConvertBtn";
			mConvertBtn.Size = new System.Drawing.Size(66, 23);
			mConvertBtn.TabIndex = 74;
			mConvertBtn.Text = "Convert";
			mConvertBtn.UseVisualStyleBackColor = true;
			mConvertBtn.Visible = false;
			mConvertBtn.Click += mConvertBtn_Click;
			// 
			// mReferenceTxt
			// 
			mReferenceTxt.DefaultBackground = System.Drawing.SystemColors.Window;
			mReferenceTxt.Location = new System.Drawing.Point(138, 122);
			mReferenceTxt.Name = "mReferenceTxt";
			mReferenceTxt.ReadOnly = true;
			mReferenceTxt.Size = new System.Drawing.Size(100, 20);
			mReferenceTxt.TabIndex = 73;
			// 
			// mPONumberTxt
			// 
			mPONumberTxt.Location = new System.Drawing.Point(137, 74);
			mPONumberTxt.Name = "mPONumberTxt";
			mPONumberTxt.Size = new System.Drawing.Size(100, 20);
			mPONumberTxt.TabIndex = 71;
			// 
			// mEditFormBtn
			// 
			mEditFormBtn.Location = new System.Drawing.Point(103, 46);
			mEditFormBtn.Name = "mEditFormBtn";
			mEditFormBtn.Size = new System.Drawing.Size(61, 23);
			mEditFormBtn.TabIndex = 70;
			mEditFormBtn.Text = "Edit";
			mEditFormBtn.UseVisualStyleBackColor = true;
			mEditFormBtn.Visible = false;
			mEditFormBtn.Click += mEditFormBtn_Click;
			// 
			// label45
			// 
			label45.AutoSize = true;
			label45.Location = new System.Drawing.Point(5, 81);
			label45.Name = "label45";
			label45.Size = new System.Drawing.Size(81, 13);
			label45.TabIndex = 69;
			label45.Text = "Purchase Order";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(6, 125);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(67, 13);
			label3.TabIndex = 8;
			label3.Text = "Reference #";
			// 
			// mCurrentDate
			// 
			mCurrentDate.Format = DateTimePickerFormat.Short;
			mCurrentDate.Location = new System.Drawing.Point(138, 99);
			mCurrentDate.Name = "mCurrentDate";
			mCurrentDate.Size = new System.Drawing.Size(100, 20);
			mCurrentDate.TabIndex = 66;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(6, 103);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(30, 13);
			label1.TabIndex = 5;
			label1.Text = "Date";
			// 
			// mMenu
			// 
			mMenu.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, addToolStripMenuItem, modifyToolStripMenuItem, dToolStripMenuItem, reportsToolStripMenuItem, serverToolStripMenuItem, helpToolStripMenuItem });
			mMenu.Location = new System.Drawing.Point(0, 0);
			mMenu.Name = "mMenu";
			mMenu.Size = new System.Drawing.Size(940, 24);
			mMenu.TabIndex = 7;
			mMenu.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { newToolStripMenuItem, saveFormToolStripMenuItem, openSearchToolStripMenuItem, previewToolStripMenuItem, exportToPDFToolStripMenuItem, printToolStripMenuItem, emailAsAttachmentToolStripMenuItem, preferencesToolStripMenuItem, exitToolStripMenuItem });
			fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			fileToolStripMenuItem.Text = "&File";
			// 
			// newToolStripMenuItem
			// 
			newToolStripMenuItem.Name = "newToolStripMenuItem";
			newToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.N;
			newToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			newToolStripMenuItem.Text = "&New";
			newToolStripMenuItem.Click += newToolStripMenuItem_Click;
			// 
			// saveFormToolStripMenuItem
			// 
			saveFormToolStripMenuItem.Name = "saveFormToolStripMenuItem";
			saveFormToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
			saveFormToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			saveFormToolStripMenuItem.Text = "&Save Form";
			saveFormToolStripMenuItem.Click += saveFormToolStripMenuItem_Click;
			// 
			// openSearchToolStripMenuItem
			// 
			openSearchToolStripMenuItem.Name = "openSearchToolStripMenuItem";
			openSearchToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
			openSearchToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			openSearchToolStripMenuItem.Text = "&Open Search...";
			openSearchToolStripMenuItem.Click += openSearchToolStripMenuItem_Click;
			// 
			// previewToolStripMenuItem
			// 
			previewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mPreviewWorksheetToolStripMenuItem, mPreviewOrderToolStripMenuItem, mPreviewQuoteToolStripMenuItem, mPreviewInvoiceToolStripMenuItem, mPreviewDealToolStripMenuItem });
			previewToolStripMenuItem.Name = "previewToolStripMenuItem";
			previewToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			previewToolStripMenuItem.Text = "Pre&view";
			// 
			// mPreviewWorksheetToolStripMenuItem
			// 
			mPreviewWorksheetToolStripMenuItem.Name = "mPreviewWorksheetToolStripMenuItem";
			mPreviewWorksheetToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			mPreviewWorksheetToolStripMenuItem.Text = "&Worksheet...";
			mPreviewWorksheetToolStripMenuItem.Click += mPreviewToolStripMenuItem_Click;
			// 
			// mPreviewOrderToolStripMenuItem
			// 
			mPreviewOrderToolStripMenuItem.Name = "mPreviewOrderToolStripMenuItem";
			mPreviewOrderToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			mPreviewOrderToolStripMenuItem.Text = "&Order";
			mPreviewOrderToolStripMenuItem.Click += mPreviewToolStripMenuItem_Click;
			// 
			// mPreviewQuoteToolStripMenuItem
			// 
			mPreviewQuoteToolStripMenuItem.Name = "mPreviewQuoteToolStripMenuItem";
			mPreviewQuoteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			mPreviewQuoteToolStripMenuItem.Text = "&Quote...";
			mPreviewQuoteToolStripMenuItem.Click += mPreviewToolStripMenuItem_Click;
			// 
			// mPreviewInvoiceToolStripMenuItem
			// 
			mPreviewInvoiceToolStripMenuItem.Name = "mPreviewInvoiceToolStripMenuItem";
			mPreviewInvoiceToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			mPreviewInvoiceToolStripMenuItem.Text = "&Invoice";
			mPreviewInvoiceToolStripMenuItem.Click += mPreviewToolStripMenuItem_Click;
			// 
			// mPreviewDealToolStripMenuItem
			// 
			mPreviewDealToolStripMenuItem.Name = "mPreviewDealToolStripMenuItem";
			mPreviewDealToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			mPreviewDealToolStripMenuItem.Text = "&Deal...";
			mPreviewDealToolStripMenuItem.Click += mPreviewToolStripMenuItem_Click;
			// 
			// exportToPDFToolStripMenuItem
			// 
			exportToPDFToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mExportWorksheetToolStripMenuItem, mExportOrderToolStripMenuItem, mExportQuoteToolStripMenuItem, mExportInvoiceToolStripMenuItem, mExportDealToolStripMenuItem });
			exportToPDFToolStripMenuItem.Name = "exportToPDFToolStripMenuItem";
			exportToPDFToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			exportToPDFToolStripMenuItem.Text = "&Export to PDF";
			// 
			// mExportWorksheetToolStripMenuItem
			// 
			mExportWorksheetToolStripMenuItem.Name = "mExportWorksheetToolStripMenuItem";
			mExportWorksheetToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			mExportWorksheetToolStripMenuItem.Text = "&Worksheet...";
			mExportWorksheetToolStripMenuItem.Click += mExportToolStripMenuItem_Click;
			// 
			// mExportOrderToolStripMenuItem
			// 
			mExportOrderToolStripMenuItem.Name = "mExportOrderToolStripMenuItem";
			mExportOrderToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			mExportOrderToolStripMenuItem.Text = "&Order...";
			mExportOrderToolStripMenuItem.Click += mExportToolStripMenuItem_Click;
			// 
			// mExportQuoteToolStripMenuItem
			// 
			mExportQuoteToolStripMenuItem.Name = "mExportQuoteToolStripMenuItem";
			mExportQuoteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			mExportQuoteToolStripMenuItem.Text = "&Quote...";
			mExportQuoteToolStripMenuItem.Click += mExportToolStripMenuItem_Click;
			// 
			// mExportInvoiceToolStripMenuItem
			// 
			mExportInvoiceToolStripMenuItem.Name = "mExportInvoiceToolStripMenuItem";
			mExportInvoiceToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			mExportInvoiceToolStripMenuItem.Text = "&Invoice";
			mExportInvoiceToolStripMenuItem.Click += mExportToolStripMenuItem_Click;
			// 
			// mExportDealToolStripMenuItem
			// 
			mExportDealToolStripMenuItem.Name = "mExportDealToolStripMenuItem";
			mExportDealToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			mExportDealToolStripMenuItem.Text = "&Deal...";
			mExportDealToolStripMenuItem.ToolTipText = "Export order and worksheet";
			mExportDealToolStripMenuItem.Click += mExportToolStripMenuItem_Click;
			// 
			// printToolStripMenuItem
			// 
			printToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mPrintWorksheetToolStripMenuItem, mPrintOrderToolStripMenuItem, mPrintQuoteToolStripMenuItem, mPrintInvoiceToolStripMenuItem, mPrintDealToolStripMenuItem });
			printToolStripMenuItem.Name = "printToolStripMenuItem";
			printToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.P;
			printToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			printToolStripMenuItem.Text = "&Print";
			// 
			// mPrintWorksheetToolStripMenuItem
			// 
			mPrintWorksheetToolStripMenuItem.Name = "mPrintWorksheetToolStripMenuItem";
			mPrintWorksheetToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			mPrintWorksheetToolStripMenuItem.Text = "&Worksheet...";
			mPrintWorksheetToolStripMenuItem.Click += mPrintToolStripMenuItem_Click;
			// 
			// mPrintQuoteToolStripMenuItem
			// 
			mPrintQuoteToolStripMenuItem.Name = "mPrintQuoteToolStripMenuItem";
			mPrintQuoteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			mPrintQuoteToolStripMenuItem.Text = "&Quote...";
			mPrintQuoteToolStripMenuItem.Click += mPrintToolStripMenuItem_Click;
			// 
			// mPrintOrderToolStripMenuItem
			// 
			mPrintOrderToolStripMenuItem.Name = "mPrintOrderToolStripMenuItem";
			mPrintOrderToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			mPrintOrderToolStripMenuItem.Text = "&Order";
			mPrintOrderToolStripMenuItem.Click += mPrintToolStripMenuItem_Click;
			// 
			// mPrintDealToolStripMenuItem
			// 
			mPrintDealToolStripMenuItem.Name = "mPrintDealToolStripMenuItem";
			mPrintDealToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			mPrintDealToolStripMenuItem.Text = "&Deal...";
			mPrintDealToolStripMenuItem.ToolTipText = "Export order and worksheet";
			mPrintDealToolStripMenuItem.Click += mPrintToolStripMenuItem_Click;
			// 
			// emailAsAttachmentToolStripMenuItem
			// 
			emailAsAttachmentToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mEmailOrderToolStripMenuItem, mEmailQuoteToolStripMenuItem, mEmailInvoiceToolStripMenuItem, mEmailWorksheetToolStripMenuItem, mEmailDealToolStripMenuItem });
			emailAsAttachmentToolStripMenuItem.Name = "emailAsAttachmentToolStripMenuItem";
			emailAsAttachmentToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			emailAsAttachmentToolStripMenuItem.Text = "E&mail as attachment";
			// 
			// mEmailOrderToolStripMenuItem
			// 
			mEmailOrderToolStripMenuItem.Name = "mEmailOrderToolStripMenuItem";
			mEmailOrderToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			mEmailOrderToolStripMenuItem.Text = "&Order";
			mEmailOrderToolStripMenuItem.Click += emailAsAttachmentToolStripMenuItem_Click;
			// 
			// mEmailQuoteToolStripMenuItem
			// 
			mEmailQuoteToolStripMenuItem.Name = "mEmailQuoteToolStripMenuItem";
			mEmailQuoteToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			mEmailQuoteToolStripMenuItem.Text = "&Quote";
			mEmailQuoteToolStripMenuItem.Click += emailAsAttachmentToolStripMenuItem_Click;
			// 
			// mEmailInvoiceToolStripMenuItem
			// 
			mEmailInvoiceToolStripMenuItem.Name = "mEmailInvoiceToolStripMenuItem";
			mEmailInvoiceToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			mEmailInvoiceToolStripMenuItem.Text = "&Invoice";
			mEmailInvoiceToolStripMenuItem.Click += emailAsAttachmentToolStripMenuItem_Click;
			// 
			// mEmailWorksheetToolStripMenuItem
			// 
			mEmailWorksheetToolStripMenuItem.Name = "mEmailWorksheetToolStripMenuItem";
			mEmailWorksheetToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			mEmailWorksheetToolStripMenuItem.Text = "&Worksheet";
			mEmailWorksheetToolStripMenuItem.Click += emailAsAttachmentToolStripMenuItem_Click;
			// 
			// mEmailDealToolStripMenuItem
			// 
			mEmailDealToolStripMenuItem.Name = "mEmailDealToolStripMenuItem";
			mEmailDealToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			mEmailDealToolStripMenuItem.Text = "&Deal";
			mEmailDealToolStripMenuItem.Click += emailAsAttachmentToolStripMenuItem_Click;
			// 
			// preferencesToolStripMenuItem
			// 
			preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
			preferencesToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			preferencesToolStripMenuItem.Text = "P&references...";
			preferencesToolStripMenuItem.Click += preferencesToolStripMenuItem_Click;
			// 
			// exitToolStripMenuItem
			// 
			exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			exitToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			exitToolStripMenuItem.Text = "E&xit";
			exitToolStripMenuItem.Click += exitToolStripMenuItem_Click;
			// 
			// addToolStripMenuItem
			// 
			addToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { companyToolStripMenuItem, salesmanToolStripMenuItem, customersToolStripMenuItem, salesItemsToolStripMenuItem });
			addToolStripMenuItem.Name = "addToolStripMenuItem";
			addToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
			addToolStripMenuItem.Text = "&Add";
			// 
			// companyToolStripMenuItem
			// 
			companyToolStripMenuItem.Name = "companyToolStripMenuItem";
			companyToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			companyToolStripMenuItem.Text = "&Company...";
			companyToolStripMenuItem.Click += companyToolStripMenuItem_Click;
			// 
			// salesmanToolStripMenuItem
			// 
			salesmanToolStripMenuItem.Name = "salesmanToolStripMenuItem";
			salesmanToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			salesmanToolStripMenuItem.Text = "&Salesman...";
			salesmanToolStripMenuItem.Click += salesmanToolStripMenuItem_Click;
			// 
			// customersToolStripMenuItem
			// 
			customersToolStripMenuItem.Name = "customersToolStripMenuItem";
			customersToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			customersToolStripMenuItem.Text = "C&ustomers...";
			customersToolStripMenuItem.Click += customersToolStripMenuItem_Click;
			// 
			// salesItemsToolStripMenuItem
			// 
			salesItemsToolStripMenuItem.Name = "salesItemsToolStripMenuItem";
			salesItemsToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			salesItemsToolStripMenuItem.Text = "Sales &Items...";
			salesItemsToolStripMenuItem.Click += salesItemsToolStripMenuItem_Click;
			// 
			// modifyToolStripMenuItem
			// 
			modifyToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { companyToolStripMenuItem1, salespersonToolStripMenuItem, mergeSalespersonToolStripMenuItem });
			modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
			modifyToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
			modifyToolStripMenuItem.Text = "&Modify";
			// 
			// companyToolStripMenuItem1
			// 
			companyToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { basicInfoToolStripMenuItem, legalInfoToolStripMenuItem });
			companyToolStripMenuItem1.Name = "companyToolStripMenuItem1";
			companyToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
			companyToolStripMenuItem1.Text = "&Company";
			// 
			// basicInfoToolStripMenuItem
			// 
			basicInfoToolStripMenuItem.Name = "basicInfoToolStripMenuItem";
			basicInfoToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
			basicInfoToolStripMenuItem.Text = "Basic Info...";
			basicInfoToolStripMenuItem.Click += companyToolStripMenuItem1_Click;
			// 
			// legalInfoToolStripMenuItem
			// 
			legalInfoToolStripMenuItem.Name = "legalInfoToolStripMenuItem";
			legalInfoToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
			legalInfoToolStripMenuItem.Text = "Legal Info...";
			legalInfoToolStripMenuItem.Click += legalInfoToolStripMenuItem_Click;
			// 
			// salespersonToolStripMenuItem
			// 
			salespersonToolStripMenuItem.Name = "salespersonToolStripMenuItem";
			salespersonToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			salespersonToolStripMenuItem.Text = "&Salesperson";
			salespersonToolStripMenuItem.Click += salespersonToolStripMenuItem_Click;
			// 
			// mergeSalespersonToolStripMenuItem
			// 
			mergeSalespersonToolStripMenuItem.Name = "mergeSalespersonToolStripMenuItem";
			mergeSalespersonToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			mergeSalespersonToolStripMenuItem.Text = "Mer&ge Salesperson";
			mergeSalespersonToolStripMenuItem.Click += mergeSalespersonToolStripMenuItem_Click;
			// 
			// dToolStripMenuItem
			// 
			dToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { backupToolStripMenuItem, restoreToolStripMenuItem, modifySalesItemsToolStripMenuItem, clearSalesItemsToolStripMenuItem, clearCustomersToolStripMenuItem, clearDatabaseToolStripMenuItem });
			dToolStripMenuItem.Name = "dToolStripMenuItem";
			dToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
			dToolStripMenuItem.Text = "&Database";
			// 
			// backupToolStripMenuItem
			// 
			backupToolStripMenuItem.Name = "backupToolStripMenuItem";
			backupToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
			backupToolStripMenuItem.Text = "B&ackup";
			backupToolStripMenuItem.Click += backupToolStripMenuItem_Click;
			// 
			// restoreToolStripMenuItem
			// 
			restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
			restoreToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
			restoreToolStripMenuItem.Text = "&Restore";
			restoreToolStripMenuItem.Click += restoreToolStripMenuItem_Click;
			// 
			// modifySalesItemsToolStripMenuItem
			// 
			modifySalesItemsToolStripMenuItem.Name = "modifySalesItemsToolStripMenuItem";
			modifySalesItemsToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
			modifySalesItemsToolStripMenuItem.Text = "Modify Sales Item Information";
			modifySalesItemsToolStripMenuItem.Click += modifySalesItemsToolStripMenuItem_Click;
			// 
			// clearSalesItemsToolStripMenuItem
			// 
			clearSalesItemsToolStripMenuItem.Name = "clearSalesItemsToolStripMenuItem";
			clearSalesItemsToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
			clearSalesItemsToolStripMenuItem.Text = "Clear &Sales Items";
			clearSalesItemsToolStripMenuItem.Click += clearSalesItemsToolStripMenuItem_Click;
			// 
			// clearCustomersToolStripMenuItem
			// 
			clearCustomersToolStripMenuItem.Name = "clearCustomersToolStripMenuItem";
			clearCustomersToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
			clearCustomersToolStripMenuItem.Text = "Clear C&ustomers";
			clearCustomersToolStripMenuItem.Click += clearCustomersToolStripMenuItem_Click;
			// 
			// clearDatabaseToolStripMenuItem
			// 
			clearDatabaseToolStripMenuItem.Name = "clearDatabaseToolStripMenuItem";
			clearDatabaseToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
			clearDatabaseToolStripMenuItem.Text = "Clear Local Database";
			clearDatabaseToolStripMenuItem.Click += clearDatabaseToolStripMenuItem_Click;
			// 
			// reportsToolStripMenuItem
			// 
			reportsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { newToolStripMenuItem1, openToolStripMenuItem });
			reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
			reportsToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
			reportsToolStripMenuItem.Text = "&Reports";
			// 
			// newToolStripMenuItem1
			// 
			newToolStripMenuItem1.Name = "newToolStripMenuItem1";
			newToolStripMenuItem1.Size = new System.Drawing.Size(112, 22);
			newToolStripMenuItem1.Text = "&New...";
			newToolStripMenuItem1.Click += newToolStripMenuItem1_Click;
			// 
			// openToolStripMenuItem
			// 
			openToolStripMenuItem.Name = "openToolStripMenuItem";
			openToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
			openToolStripMenuItem.Text = "&Open...";
			openToolStripMenuItem.Click += openToolStripMenuItem_Click;
			// 
			// serverToolStripMenuItem
			// 
			serverToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { settingsToolStripMenuItem, mRestoreConnectionToolStripMenuItem, mDownloadSalesItemsToolStripMenuItem, mGoOfflineToolStripMenuItem });
			serverToolStripMenuItem.Name = "serverToolStripMenuItem";
			serverToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
			serverToolStripMenuItem.Text = "&Server";
			// 
			// settingsToolStripMenuItem
			// 
			settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			settingsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			settingsToolStripMenuItem.Text = "Settin&gs...";
			settingsToolStripMenuItem.Click += settingsToolStripMenuItem_Click;
			// 
			// mRestoreConnectionToolStripMenuItem
			// 
			mRestoreConnectionToolStripMenuItem.Name = "mRestoreConnectionToolStripMenuItem";
			mRestoreConnectionToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			mRestoreConnectionToolStripMenuItem.Text = "&Restore Connection";
			mRestoreConnectionToolStripMenuItem.Click += restoreConnectionToolStripMenuItem_Click;
			// 
			// mDownloadSalesItemsToolStripMenuItem
			// 
			mDownloadSalesItemsToolStripMenuItem.Name = "mDownloadSalesItemsToolStripMenuItem";
			mDownloadSalesItemsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			mDownloadSalesItemsToolStripMenuItem.Text = "Download &Sales Items";
			mDownloadSalesItemsToolStripMenuItem.Click += downloadSalesItemsToolStripMenuItem_Click;
			// 
			// mGoOfflineToolStripMenuItem
			// 
			mGoOfflineToolStripMenuItem.Name = "mGoOfflineToolStripMenuItem";
			mGoOfflineToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			mGoOfflineToolStripMenuItem.Text = "Go &Offline";
			mGoOfflineToolStripMenuItem.Click += mGoOfflineToolStripMenuItem_Click;
			// 
			// helpToolStripMenuItem
			// 
			helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { aboutToolStripMenuItem });
			helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			helpToolStripMenuItem.Text = "&Help";
			// 
			// aboutToolStripMenuItem
			// 
			aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			aboutToolStripMenuItem.Text = "&About";
			aboutToolStripMenuItem.Click += aboutToolStripMenuItem_Click;
			// 
			// mBillingGrpBox
			// 
			mBillingGrpBox.Controls.Add(mBillingCountyTxt);
			mBillingGrpBox.Controls.Add(mCreateNewBillChk);
			mBillingGrpBox.Controls.Add(label40);
			mBillingGrpBox.Controls.Add(mCopyToShippingBtn);
			mBillingGrpBox.Controls.Add(mBillingClearBtn);
			mBillingGrpBox.Controls.Add(mBillingEmailTxt);
			mBillingGrpBox.Controls.Add(mBillingFaxTxt);
			mBillingGrpBox.Controls.Add(label23);
			mBillingGrpBox.Controls.Add(mBillingPhoneTxt);
			mBillingGrpBox.Controls.Add(mBillingContactTxt);
			mBillingGrpBox.Controls.Add(mBillingZipTxt);
			mBillingGrpBox.Controls.Add(mBillingStateTxt);
			mBillingGrpBox.Controls.Add(mBillingCityTxt);
			mBillingGrpBox.Controls.Add(mBillingAddr2Txt);
			mBillingGrpBox.Controls.Add(mBillingAddr1Txt);
			mBillingGrpBox.Controls.Add(mBillingCompanyNameTxt);
			mBillingGrpBox.Controls.Add(mBillingIDTxt);
			mBillingGrpBox.Controls.Add(label12);
			mBillingGrpBox.Controls.Add(label11);
			mBillingGrpBox.Controls.Add(label8);
			mBillingGrpBox.Controls.Add(label10);
			mBillingGrpBox.Controls.Add(label9);
			mBillingGrpBox.Controls.Add(label7);
			mBillingGrpBox.Controls.Add(label6);
			mBillingGrpBox.Controls.Add(label5);
			mBillingGrpBox.Controls.Add(label2);
			mBillingGrpBox.Controls.Add(label4);
			mBillingGrpBox.Location = new System.Drawing.Point(6, 12);
			mBillingGrpBox.Name = "mBillingGrpBox";
			mBillingGrpBox.Size = new System.Drawing.Size(316, 276);
			mBillingGrpBox.TabIndex = 10;
			mBillingGrpBox.TabStop = false;
			mBillingGrpBox.Text = "Bill to";
			// 
			// mBillingCountyTxt
			// 
			mBillingCountyTxt.BackColor = System.Drawing.SystemColors.Control;
			mBillingCountyTxt.CharacterCasing = CharacterCasing.Normal;
			mBillingCountyTxt.DisableAutoComplete = true;
			mBillingCountyTxt.DistinctResults = false;
			mBillingCountyTxt.IgnoreOutdated = true;
			mBillingCountyTxt.Location = new System.Drawing.Point(200, 151);
			mBillingCountyTxt.MaxLength = 32767;
			mBillingCountyTxt.MustBeginWith = false;
			mBillingCountyTxt.Name = "mBillingCountyTxt";
			mBillingCountyTxt.Size = new System.Drawing.Size(110, 19);
			mBillingCountyTxt.SourceColumn = "";
			mBillingCountyTxt.SourceTable = "";
			mBillingCountyTxt.TabIndex = 40;
			mBillingCountyTxt.Leave += mBillingTxt_Leave;
			// 
			// mCreateNewBillChk
			// 
			mCreateNewBillChk.AutoSize = true;
			mCreateNewBillChk.Location = new System.Drawing.Point(7, 247);
			mCreateNewBillChk.Name = "mCreateNewBillChk";
			mCreateNewBillChk.Size = new System.Drawing.Size(82, 17);
			mCreateNewBillChk.TabIndex = 92;
			mCreateNewBillChk.TabStop = false;
			mCreateNewBillChk.Text = "Create New";
			mCreateNewBillChk.UseVisualStyleBackColor = true;
			// 
			// label40
			// 
			label40.AutoSize = true;
			label40.Location = new System.Drawing.Point(3, 157);
			label40.Name = "label40";
			label40.Size = new System.Drawing.Size(40, 13);
			label40.TabIndex = 45;
			label40.Text = "County";
			// 
			// mCopyToShippingBtn
			// 
			mCopyToShippingBtn.Location = new System.Drawing.Point(210, 242);
			mCopyToShippingBtn.Name = "mCopyToShippingBtn";
			mCopyToShippingBtn.Size = new System.Drawing.Size(100, 23);
			mCopyToShippingBtn.TabIndex = 44;
			mCopyToShippingBtn.Text = "Copy to Shipping";
			mCopyToShippingBtn.UseVisualStyleBackColor = true;
			mCopyToShippingBtn.Click += mCopyToShippingBtn_Click;
			// 
			// mBillingClearBtn
			// 
			mBillingClearBtn.Location = new System.Drawing.Point(129, 241);
			mBillingClearBtn.Name = "mBillingClearBtn";
			mBillingClearBtn.Size = new System.Drawing.Size(75, 23);
			mBillingClearBtn.TabIndex = 45;
			mBillingClearBtn.TabStop = false;
			mBillingClearBtn.Text = "Clear";
			mBillingClearBtn.UseVisualStyleBackColor = true;
			mBillingClearBtn.Click += mBillingClearBtn_Click;
			// 
			// mBillingEmailTxt
			// 
			mBillingEmailTxt.BackColor = System.Drawing.SystemColors.Control;
			mBillingEmailTxt.CharacterCasing = CharacterCasing.Normal;
			mBillingEmailTxt.DisableAutoComplete = true;
			mBillingEmailTxt.DistinctResults = false;
			mBillingEmailTxt.IgnoreOutdated = true;
			mBillingEmailTxt.Location = new System.Drawing.Point(160, 221);
			mBillingEmailTxt.MaxLength = 32767;
			mBillingEmailTxt.MustBeginWith = false;
			mBillingEmailTxt.Name = "mBillingEmailTxt";
			mBillingEmailTxt.Size = new System.Drawing.Size(150, 19);
			mBillingEmailTxt.SourceColumn = "";
			mBillingEmailTxt.SourceTable = "";
			mBillingEmailTxt.TabIndex = 43;
			mBillingEmailTxt.Leave += mBillingTxt_Leave;
			// 
			// mBillingFaxTxt
			// 
			mBillingFaxTxt.BackColor = System.Drawing.SystemColors.Control;
			mBillingFaxTxt.CharacterCasing = CharacterCasing.Normal;
			mBillingFaxTxt.DisableAutoComplete = true;
			mBillingFaxTxt.DistinctResults = false;
			mBillingFaxTxt.IgnoreOutdated = true;
			mBillingFaxTxt.Location = new System.Drawing.Point(200, 199);
			mBillingFaxTxt.MaxLength = 32767;
			mBillingFaxTxt.MustBeginWith = false;
			mBillingFaxTxt.Name = "mBillingFaxTxt";
			mBillingFaxTxt.Size = new System.Drawing.Size(110, 19);
			mBillingFaxTxt.SourceColumn = "";
			mBillingFaxTxt.SourceTable = "";
			mBillingFaxTxt.TabIndex = 42;
			mBillingFaxTxt.Leave += mBillingTxt_Leave;
			// 
			// label23
			// 
			label23.AutoSize = true;
			label23.Location = new System.Drawing.Point(3, 68);
			label23.Name = "label23";
			label23.Size = new System.Drawing.Size(75, 13);
			label23.TabIndex = 31;
			label23.Text = "Contact Name";
			// 
			// mBillingPhoneTxt
			// 
			mBillingPhoneTxt.BackColor = System.Drawing.SystemColors.Control;
			mBillingPhoneTxt.CharacterCasing = CharacterCasing.Normal;
			mBillingPhoneTxt.DisableAutoComplete = true;
			mBillingPhoneTxt.DistinctResults = false;
			mBillingPhoneTxt.IgnoreOutdated = true;
			mBillingPhoneTxt.Location = new System.Drawing.Point(200, 176);
			mBillingPhoneTxt.MaxLength = 32767;
			mBillingPhoneTxt.MustBeginWith = false;
			mBillingPhoneTxt.Name = "mBillingPhoneTxt";
			mBillingPhoneTxt.Size = new System.Drawing.Size(110, 19);
			mBillingPhoneTxt.SourceColumn = "";
			mBillingPhoneTxt.SourceTable = "";
			mBillingPhoneTxt.TabIndex = 41;
			mBillingPhoneTxt.Leave += mBillingTxt_Leave;
			// 
			// mBillingContactTxt
			// 
			mBillingContactTxt.BackColor = System.Drawing.SystemColors.Control;
			mBillingContactTxt.CharacterCasing = CharacterCasing.Normal;
			mBillingContactTxt.DisableAutoComplete = true;
			mBillingContactTxt.DistinctResults = false;
			mBillingContactTxt.IgnoreOutdated = true;
			mBillingContactTxt.Location = new System.Drawing.Point(160, 62);
			mBillingContactTxt.MaxLength = 32767;
			mBillingContactTxt.MustBeginWith = false;
			mBillingContactTxt.Name = "mBillingContactTxt";
			mBillingContactTxt.Size = new System.Drawing.Size(150, 19);
			mBillingContactTxt.SourceColumn = "";
			mBillingContactTxt.SourceTable = "";
			mBillingContactTxt.TabIndex = 34;
			mBillingContactTxt.Leave += mBillingTxt_Leave;
			// 
			// mBillingZipTxt
			// 
			mBillingZipTxt.BackColor = System.Drawing.SystemColors.Control;
			mBillingZipTxt.CharacterCasing = CharacterCasing.Normal;
			mBillingZipTxt.DisableAutoComplete = true;
			mBillingZipTxt.DistinctResults = false;
			mBillingZipTxt.IgnoreOutdated = true;
			mBillingZipTxt.Location = new System.Drawing.Point(236, 126);
			mBillingZipTxt.MaxLength = 32767;
			mBillingZipTxt.MustBeginWith = false;
			mBillingZipTxt.Name = "mBillingZipTxt";
			mBillingZipTxt.Size = new System.Drawing.Size(74, 19);
			mBillingZipTxt.SourceColumn = "";
			mBillingZipTxt.SourceTable = "";
			mBillingZipTxt.TabIndex = 39;
			mBillingZipTxt.Leave += mBillingTxt_Leave;
			// 
			// mBillingStateTxt
			// 
			mBillingStateTxt.BackColor = System.Drawing.SystemColors.Control;
			mBillingStateTxt.CharacterCasing = CharacterCasing.Normal;
			mBillingStateTxt.DisableAutoComplete = true;
			mBillingStateTxt.DistinctResults = false;
			mBillingStateTxt.IgnoreOutdated = true;
			mBillingStateTxt.Location = new System.Drawing.Point(173, 126);
			mBillingStateTxt.MaxLength = 32767;
			mBillingStateTxt.MustBeginWith = false;
			mBillingStateTxt.Name = "mBillingStateTxt";
			mBillingStateTxt.Size = new System.Drawing.Size(29, 19);
			mBillingStateTxt.SourceColumn = "";
			mBillingStateTxt.SourceTable = "";
			mBillingStateTxt.TabIndex = 38;
			mBillingStateTxt.Leave += mBillingTxt_Leave;
			// 
			// mBillingCityTxt
			// 
			mBillingCityTxt.BackColor = System.Drawing.SystemColors.Control;
			mBillingCityTxt.CharacterCasing = CharacterCasing.Normal;
			mBillingCityTxt.DisableAutoComplete = true;
			mBillingCityTxt.DistinctResults = false;
			mBillingCityTxt.IgnoreOutdated = true;
			mBillingCityTxt.Location = new System.Drawing.Point(52, 126);
			mBillingCityTxt.MaxLength = 32767;
			mBillingCityTxt.MustBeginWith = false;
			mBillingCityTxt.Name = "mBillingCityTxt";
			mBillingCityTxt.Size = new System.Drawing.Size(77, 19);
			mBillingCityTxt.SourceColumn = "";
			mBillingCityTxt.SourceTable = "";
			mBillingCityTxt.TabIndex = 37;
			mBillingCityTxt.Leave += mBillingTxt_Leave;
			// 
			// mBillingAddr2Txt
			// 
			mBillingAddr2Txt.BackColor = System.Drawing.SystemColors.Control;
			mBillingAddr2Txt.CharacterCasing = CharacterCasing.Normal;
			mBillingAddr2Txt.DisableAutoComplete = true;
			mBillingAddr2Txt.DistinctResults = false;
			mBillingAddr2Txt.IgnoreOutdated = true;
			mBillingAddr2Txt.Location = new System.Drawing.Point(160, 104);
			mBillingAddr2Txt.MaxLength = 32767;
			mBillingAddr2Txt.MustBeginWith = false;
			mBillingAddr2Txt.Name = "mBillingAddr2Txt";
			mBillingAddr2Txt.Size = new System.Drawing.Size(150, 19);
			mBillingAddr2Txt.SourceColumn = "";
			mBillingAddr2Txt.SourceTable = "";
			mBillingAddr2Txt.TabIndex = 36;
			mBillingAddr2Txt.Leave += mBillingTxt_Leave;
			// 
			// mBillingAddr1Txt
			// 
			mBillingAddr1Txt.BackColor = System.Drawing.SystemColors.Control;
			mBillingAddr1Txt.CharacterCasing = CharacterCasing.Normal;
			mBillingAddr1Txt.DisableAutoComplete = true;
			mBillingAddr1Txt.DistinctResults = false;
			mBillingAddr1Txt.IgnoreOutdated = true;
			mBillingAddr1Txt.Location = new System.Drawing.Point(160, 83);
			mBillingAddr1Txt.MaxLength = 32767;
			mBillingAddr1Txt.MustBeginWith = false;
			mBillingAddr1Txt.Name = "mBillingAddr1Txt";
			mBillingAddr1Txt.Size = new System.Drawing.Size(150, 19);
			mBillingAddr1Txt.SourceColumn = "";
			mBillingAddr1Txt.SourceTable = "";
			mBillingAddr1Txt.TabIndex = 35;
			mBillingAddr1Txt.Leave += mBillingTxt_Leave;
			// 
			// mBillingCompanyNameTxt
			// 
			mBillingCompanyNameTxt.BackColor = System.Drawing.SystemColors.Control;
			mBillingCompanyNameTxt.CharacterCasing = CharacterCasing.Normal;
			mBillingCompanyNameTxt.DisableAutoComplete = true;
			mBillingCompanyNameTxt.DistinctResults = false;
			mBillingCompanyNameTxt.IgnoreOutdated = true;
			mBillingCompanyNameTxt.Location = new System.Drawing.Point(160, 41);
			mBillingCompanyNameTxt.MaxLength = 32767;
			mBillingCompanyNameTxt.MustBeginWith = false;
			mBillingCompanyNameTxt.Name = "mBillingCompanyNameTxt";
			mBillingCompanyNameTxt.Size = new System.Drawing.Size(150, 19);
			mBillingCompanyNameTxt.SourceColumn = "";
			mBillingCompanyNameTxt.SourceTable = "";
			mBillingCompanyNameTxt.TabIndex = 33;
			mBillingCompanyNameTxt.Leave += mBillingTxt_Leave;
			// 
			// mBillingIDTxt
			// 
			mBillingIDTxt.BackColor = System.Drawing.SystemColors.Control;
			mBillingIDTxt.CharacterCasing = CharacterCasing.Normal;
			mBillingIDTxt.DisableAutoComplete = true;
			mBillingIDTxt.DistinctResults = false;
			mBillingIDTxt.IgnoreOutdated = true;
			mBillingIDTxt.Location = new System.Drawing.Point(211, 19);
			mBillingIDTxt.MaxLength = 32767;
			mBillingIDTxt.MustBeginWith = false;
			mBillingIDTxt.Name = "mBillingIDTxt";
			mBillingIDTxt.Size = new System.Drawing.Size(99, 19);
			mBillingIDTxt.SourceColumn = "";
			mBillingIDTxt.SourceTable = "";
			mBillingIDTxt.TabIndex = 32;
			mBillingIDTxt.Leave += mBillingIDTxt_Leave;
			// 
			// label12
			// 
			label12.AutoSize = true;
			label12.Location = new System.Drawing.Point(208, 132);
			label12.Name = "label12";
			label12.Size = new System.Drawing.Size(22, 13);
			label12.TabIndex = 5;
			label12.Text = "Zip";
			// 
			// label11
			// 
			label11.AutoSize = true;
			label11.Location = new System.Drawing.Point(3, 227);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(32, 13);
			label11.TabIndex = 27;
			label11.Text = "Email";
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Location = new System.Drawing.Point(4, 205);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(24, 13);
			label8.TabIndex = 25;
			label8.Text = "Fax";
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.Location = new System.Drawing.Point(3, 182);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(38, 13);
			label10.TabIndex = 23;
			label10.Text = "Phone";
			// 
			// label9
			// 
			label9.AutoSize = true;
			label9.Location = new System.Drawing.Point(135, 132);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(32, 13);
			label9.TabIndex = 21;
			label9.Text = "State";
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(4, 132);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(24, 13);
			label7.TabIndex = 17;
			label7.Text = "City";
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(3, 110);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(54, 13);
			label6.TabIndex = 15;
			label6.Text = "Address 2";
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(3, 89);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(54, 13);
			label5.TabIndex = 13;
			label5.Text = "Address 1";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(3, 47);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(82, 13);
			label2.TabIndex = 11;
			label2.Text = "Company Name";
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(3, 25);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(68, 13);
			label4.TabIndex = 9;
			label4.Text = "Customer ID:";
			// 
			// mChangeSalesmanBtn
			// 
			mChangeSalesmanBtn.Location = new System.Drawing.Point(0, 150);
			mChangeSalesmanBtn.Name = "mChangeSalesmanBtn";
			mChangeSalesmanBtn.Size = new System.Drawing.Size(120, 20);
			mChangeSalesmanBtn.TabIndex = 68;
			mChangeSalesmanBtn.Text = "Select Salesperson";
			mChangeSalesmanBtn.UseVisualStyleBackColor = true;
			mChangeSalesmanBtn.Click += mChangeSalesmanBtn_Click;
			// 
			// mSalesmanListBox
			// 
			mSalesmanListBox.FormattingEnabled = true;
			mSalesmanListBox.Location = new System.Drawing.Point(83, 79);
			mSalesmanListBox.Name = "mSalesmanListBox";
			mSalesmanListBox.Size = new System.Drawing.Size(171, 69);
			mSalesmanListBox.TabIndex = 69;
			mSalesmanListBox.Visible = false;
			mSalesmanListBox.SelectedIndexChanged += mSalesmanListBox_SelectedIndexChanged;
			mSalesmanListBox.Leave += mSalesmanListBox_Leave;
			mSalesmanListBox.KeyPress += mSalesmanListBox_KeyPress;
			mSalesmanListBox.Click += mSalesmanListBox_Leave;
			// 
			// mShippingGrpBox
			// 
			mShippingGrpBox.Controls.Add(mCreateNewShipChk);
			mShippingGrpBox.Controls.Add(mShippingCountyTxt);
			mShippingGrpBox.Controls.Add(label49);
			mShippingGrpBox.Controls.Add(mCopyToBillingBtn);
			mShippingGrpBox.Controls.Add(mShippingClearBtn);
			mShippingGrpBox.Controls.Add(mShippingEmailTxt);
			mShippingGrpBox.Controls.Add(mShippingFaxTxt);
			mShippingGrpBox.Controls.Add(mShippingContactTxt);
			mShippingGrpBox.Controls.Add(label13);
			mShippingGrpBox.Controls.Add(mShippingPhoneTxt);
			mShippingGrpBox.Controls.Add(mShippingZipTxt);
			mShippingGrpBox.Controls.Add(mShippingStateTxt);
			mShippingGrpBox.Controls.Add(mShippingCityTxt);
			mShippingGrpBox.Controls.Add(mShippingAddr2Txt);
			mShippingGrpBox.Controls.Add(mShippingAddr1Txt);
			mShippingGrpBox.Controls.Add(mShippingCompanyNameTxt);
			mShippingGrpBox.Controls.Add(mShippingIDTxt);
			mShippingGrpBox.Controls.Add(label14);
			mShippingGrpBox.Controls.Add(label15);
			mShippingGrpBox.Controls.Add(label16);
			mShippingGrpBox.Controls.Add(label17);
			mShippingGrpBox.Controls.Add(label18);
			mShippingGrpBox.Controls.Add(label19);
			mShippingGrpBox.Controls.Add(label20);
			mShippingGrpBox.Controls.Add(label21);
			mShippingGrpBox.Controls.Add(label22);
			mShippingGrpBox.Controls.Add(label24);
			mShippingGrpBox.Location = new System.Drawing.Point(344, 12);
			mShippingGrpBox.Name = "mShippingGrpBox";
			mShippingGrpBox.Size = new System.Drawing.Size(316, 276);
			mShippingGrpBox.TabIndex = 45;
			mShippingGrpBox.TabStop = false;
			mShippingGrpBox.Text = "Ship to";
			// 
			// mCreateNewShipChk
			// 
			mCreateNewShipChk.AutoSize = true;
			mCreateNewShipChk.Location = new System.Drawing.Point(7, 248);
			mCreateNewShipChk.Name = "mCreateNewShipChk";
			mCreateNewShipChk.Size = new System.Drawing.Size(82, 17);
			mCreateNewShipChk.TabIndex = 93;
			mCreateNewShipChk.TabStop = false;
			mCreateNewShipChk.Text = "Create New";
			mCreateNewShipChk.UseVisualStyleBackColor = true;
			// 
			// mShippingCountyTxt
			// 
			mShippingCountyTxt.BackColor = System.Drawing.SystemColors.Control;
			mShippingCountyTxt.CharacterCasing = CharacterCasing.Normal;
			mShippingCountyTxt.DisableAutoComplete = true;
			mShippingCountyTxt.DistinctResults = false;
			mShippingCountyTxt.IgnoreOutdated = true;
			mShippingCountyTxt.Location = new System.Drawing.Point(200, 151);
			mShippingCountyTxt.MaxLength = 32767;
			mShippingCountyTxt.MustBeginWith = false;
			mShippingCountyTxt.Name = "mShippingCountyTxt";
			mShippingCountyTxt.Size = new System.Drawing.Size(110, 19);
			mShippingCountyTxt.SourceColumn = "";
			mShippingCountyTxt.SourceTable = "";
			mShippingCountyTxt.TabIndex = 46;
			mShippingCountyTxt.Leave += mShippingTxt_Leave;
			// 
			// label49
			// 
			label49.AutoSize = true;
			label49.Location = new System.Drawing.Point(3, 157);
			label49.Name = "label49";
			label49.Size = new System.Drawing.Size(40, 13);
			label49.TabIndex = 47;
			label49.Text = "County";
			// 
			// mCopyToBillingBtn
			// 
			mCopyToBillingBtn.Location = new System.Drawing.Point(210, 243);
			mCopyToBillingBtn.Name = "mCopyToBillingBtn";
			mCopyToBillingBtn.Size = new System.Drawing.Size(100, 23);
			mCopyToBillingBtn.TabIndex = 63;
			mCopyToBillingBtn.Text = "Copy to Billing";
			mCopyToBillingBtn.UseVisualStyleBackColor = true;
			mCopyToBillingBtn.Click += mCopyToBillingBtn_Click;
			// 
			// mShippingClearBtn
			// 
			mShippingClearBtn.Location = new System.Drawing.Point(127, 243);
			mShippingClearBtn.Name = "mShippingClearBtn";
			mShippingClearBtn.Size = new System.Drawing.Size(75, 23);
			mShippingClearBtn.TabIndex = 64;
			mShippingClearBtn.TabStop = false;
			mShippingClearBtn.Text = "Clear";
			mShippingClearBtn.UseVisualStyleBackColor = true;
			mShippingClearBtn.Click += mShippingClearBtn_Click;
			// 
			// mShippingEmailTxt
			// 
			mShippingEmailTxt.BackColor = System.Drawing.SystemColors.Control;
			mShippingEmailTxt.CharacterCasing = CharacterCasing.Normal;
			mShippingEmailTxt.DisableAutoComplete = true;
			mShippingEmailTxt.DistinctResults = false;
			mShippingEmailTxt.IgnoreOutdated = true;
			mShippingEmailTxt.Location = new System.Drawing.Point(160, 221);
			mShippingEmailTxt.MaxLength = 32767;
			mShippingEmailTxt.MustBeginWith = false;
			mShippingEmailTxt.Name = "mShippingEmailTxt";
			mShippingEmailTxt.Size = new System.Drawing.Size(150, 19);
			mShippingEmailTxt.SourceColumn = "";
			mShippingEmailTxt.SourceTable = "";
			mShippingEmailTxt.TabIndex = 62;
			mShippingEmailTxt.Leave += mShippingTxt_Leave;
			// 
			// mShippingFaxTxt
			// 
			mShippingFaxTxt.BackColor = System.Drawing.SystemColors.Control;
			mShippingFaxTxt.CharacterCasing = CharacterCasing.Normal;
			mShippingFaxTxt.DisableAutoComplete = true;
			mShippingFaxTxt.DistinctResults = false;
			mShippingFaxTxt.IgnoreOutdated = true;
			mShippingFaxTxt.Location = new System.Drawing.Point(200, 199);
			mShippingFaxTxt.MaxLength = 32767;
			mShippingFaxTxt.MustBeginWith = false;
			mShippingFaxTxt.Name = "mShippingFaxTxt";
			mShippingFaxTxt.Size = new System.Drawing.Size(110, 19);
			mShippingFaxTxt.SourceColumn = "";
			mShippingFaxTxt.SourceTable = "";
			mShippingFaxTxt.TabIndex = 60;
			mShippingFaxTxt.Leave += mShippingTxt_Leave;
			// 
			// mShippingContactTxt
			// 
			mShippingContactTxt.BackColor = System.Drawing.SystemColors.Control;
			mShippingContactTxt.CharacterCasing = CharacterCasing.Normal;
			mShippingContactTxt.DisableAutoComplete = true;
			mShippingContactTxt.DistinctResults = false;
			mShippingContactTxt.IgnoreOutdated = true;
			mShippingContactTxt.Location = new System.Drawing.Point(160, 62);
			mShippingContactTxt.MaxLength = 32767;
			mShippingContactTxt.MustBeginWith = false;
			mShippingContactTxt.Name = "mShippingContactTxt";
			mShippingContactTxt.Size = new System.Drawing.Size(150, 19);
			mShippingContactTxt.SourceColumn = "";
			mShippingContactTxt.SourceTable = "";
			mShippingContactTxt.TabIndex = 52;
			mShippingContactTxt.Leave += mShippingTxt_Leave;
			// 
			// label13
			// 
			label13.AutoSize = true;
			label13.Location = new System.Drawing.Point(3, 68);
			label13.Name = "label13";
			label13.Size = new System.Drawing.Size(75, 13);
			label13.TabIndex = 31;
			label13.Text = "Contact Name";
			// 
			// mShippingPhoneTxt
			// 
			mShippingPhoneTxt.BackColor = System.Drawing.SystemColors.Control;
			mShippingPhoneTxt.CharacterCasing = CharacterCasing.Normal;
			mShippingPhoneTxt.DisableAutoComplete = true;
			mShippingPhoneTxt.DistinctResults = false;
			mShippingPhoneTxt.IgnoreOutdated = true;
			mShippingPhoneTxt.Location = new System.Drawing.Point(200, 176);
			mShippingPhoneTxt.MaxLength = 32767;
			mShippingPhoneTxt.MustBeginWith = false;
			mShippingPhoneTxt.Name = "mShippingPhoneTxt";
			mShippingPhoneTxt.Size = new System.Drawing.Size(110, 19);
			mShippingPhoneTxt.SourceColumn = "";
			mShippingPhoneTxt.SourceTable = "";
			mShippingPhoneTxt.TabIndex = 59;
			mShippingPhoneTxt.Leave += mShippingTxt_Leave;
			// 
			// mShippingZipTxt
			// 
			mShippingZipTxt.BackColor = System.Drawing.SystemColors.Control;
			mShippingZipTxt.CharacterCasing = CharacterCasing.Normal;
			mShippingZipTxt.DisableAutoComplete = true;
			mShippingZipTxt.DistinctResults = false;
			mShippingZipTxt.IgnoreOutdated = true;
			mShippingZipTxt.Location = new System.Drawing.Point(235, 126);
			mShippingZipTxt.MaxLength = 32767;
			mShippingZipTxt.MustBeginWith = false;
			mShippingZipTxt.Name = "mShippingZipTxt";
			mShippingZipTxt.Size = new System.Drawing.Size(74, 19);
			mShippingZipTxt.SourceColumn = "";
			mShippingZipTxt.SourceTable = "";
			mShippingZipTxt.TabIndex = 57;
			mShippingZipTxt.Leave += mShippingTxt_Leave;
			// 
			// mShippingStateTxt
			// 
			mShippingStateTxt.BackColor = System.Drawing.SystemColors.Control;
			mShippingStateTxt.CharacterCasing = CharacterCasing.Normal;
			mShippingStateTxt.DisableAutoComplete = true;
			mShippingStateTxt.DistinctResults = false;
			mShippingStateTxt.IgnoreOutdated = true;
			mShippingStateTxt.Location = new System.Drawing.Point(173, 126);
			mShippingStateTxt.MaxLength = 32767;
			mShippingStateTxt.MustBeginWith = false;
			mShippingStateTxt.Name = "mShippingStateTxt";
			mShippingStateTxt.Size = new System.Drawing.Size(29, 19);
			mShippingStateTxt.SourceColumn = "";
			mShippingStateTxt.SourceTable = "";
			mShippingStateTxt.TabIndex = 56;
			mShippingStateTxt.Leave += mShippingTxt_Leave;
			// 
			// mShippingCityTxt
			// 
			mShippingCityTxt.BackColor = System.Drawing.SystemColors.Control;
			mShippingCityTxt.CharacterCasing = CharacterCasing.Normal;
			mShippingCityTxt.DisableAutoComplete = true;
			mShippingCityTxt.DistinctResults = false;
			mShippingCityTxt.IgnoreOutdated = true;
			mShippingCityTxt.Location = new System.Drawing.Point(52, 126);
			mShippingCityTxt.MaxLength = 32767;
			mShippingCityTxt.MustBeginWith = false;
			mShippingCityTxt.Name = "mShippingCityTxt";
			mShippingCityTxt.Size = new System.Drawing.Size(77, 19);
			mShippingCityTxt.SourceColumn = "";
			mShippingCityTxt.SourceTable = "";
			mShippingCityTxt.TabIndex = 55;
			mShippingCityTxt.Leave += mShippingTxt_Leave;
			// 
			// mShippingAddr2Txt
			// 
			mShippingAddr2Txt.BackColor = System.Drawing.SystemColors.Control;
			mShippingAddr2Txt.CharacterCasing = CharacterCasing.Normal;
			mShippingAddr2Txt.DisableAutoComplete = true;
			mShippingAddr2Txt.DistinctResults = false;
			mShippingAddr2Txt.IgnoreOutdated = true;
			mShippingAddr2Txt.Location = new System.Drawing.Point(160, 104);
			mShippingAddr2Txt.MaxLength = 32767;
			mShippingAddr2Txt.MustBeginWith = false;
			mShippingAddr2Txt.Name = "mShippingAddr2Txt";
			mShippingAddr2Txt.Size = new System.Drawing.Size(150, 19);
			mShippingAddr2Txt.SourceColumn = "";
			mShippingAddr2Txt.SourceTable = "";
			mShippingAddr2Txt.TabIndex = 54;
			mShippingAddr2Txt.Leave += mShippingTxt_Leave;
			// 
			// mShippingAddr1Txt
			// 
			mShippingAddr1Txt.BackColor = System.Drawing.SystemColors.Control;
			mShippingAddr1Txt.CharacterCasing = CharacterCasing.Normal;
			mShippingAddr1Txt.DisableAutoComplete = true;
			mShippingAddr1Txt.DistinctResults = false;
			mShippingAddr1Txt.IgnoreOutdated = true;
			mShippingAddr1Txt.Location = new System.Drawing.Point(160, 83);
			mShippingAddr1Txt.MaxLength = 32767;
			mShippingAddr1Txt.MustBeginWith = false;
			mShippingAddr1Txt.Name = "mShippingAddr1Txt";
			mShippingAddr1Txt.Size = new System.Drawing.Size(150, 19);
			mShippingAddr1Txt.SourceColumn = "";
			mShippingAddr1Txt.SourceTable = "";
			mShippingAddr1Txt.TabIndex = 53;
			mShippingAddr1Txt.Leave += mShippingTxt_Leave;
			// 
			// mShippingCompanyNameTxt
			// 
			mShippingCompanyNameTxt.BackColor = System.Drawing.SystemColors.Control;
			mShippingCompanyNameTxt.CharacterCasing = CharacterCasing.Normal;
			mShippingCompanyNameTxt.DisableAutoComplete = true;
			mShippingCompanyNameTxt.DistinctResults = false;
			mShippingCompanyNameTxt.IgnoreOutdated = true;
			mShippingCompanyNameTxt.Location = new System.Drawing.Point(160, 41);
			mShippingCompanyNameTxt.MaxLength = 32767;
			mShippingCompanyNameTxt.MustBeginWith = false;
			mShippingCompanyNameTxt.Name = "mShippingCompanyNameTxt";
			mShippingCompanyNameTxt.Size = new System.Drawing.Size(150, 19);
			mShippingCompanyNameTxt.SourceColumn = "";
			mShippingCompanyNameTxt.SourceTable = "";
			mShippingCompanyNameTxt.TabIndex = 51;
			mShippingCompanyNameTxt.Leave += mShippingTxt_Leave;
			// 
			// mShippingIDTxt
			// 
			mShippingIDTxt.BackColor = System.Drawing.SystemColors.Control;
			mShippingIDTxt.CharacterCasing = CharacterCasing.Normal;
			mShippingIDTxt.DisableAutoComplete = true;
			mShippingIDTxt.DistinctResults = false;
			mShippingIDTxt.IgnoreOutdated = true;
			mShippingIDTxt.Location = new System.Drawing.Point(210, 19);
			mShippingIDTxt.MaxLength = 32767;
			mShippingIDTxt.MustBeginWith = false;
			mShippingIDTxt.Name = "mShippingIDTxt";
			mShippingIDTxt.Size = new System.Drawing.Size(99, 19);
			mShippingIDTxt.SourceColumn = "";
			mShippingIDTxt.SourceTable = "";
			mShippingIDTxt.TabIndex = 50;
			mShippingIDTxt.Leave += mShippingIDTxt_Leave;
			// 
			// label14
			// 
			label14.AutoSize = true;
			label14.Location = new System.Drawing.Point(208, 132);
			label14.Name = "label14";
			label14.Size = new System.Drawing.Size(22, 13);
			label14.TabIndex = 5;
			label14.Text = "Zip";
			// 
			// label15
			// 
			label15.AutoSize = true;
			label15.Location = new System.Drawing.Point(3, 227);
			label15.Name = "label15";
			label15.Size = new System.Drawing.Size(32, 13);
			label15.TabIndex = 27;
			label15.Text = "Email";
			// 
			// label16
			// 
			label16.AutoSize = true;
			label16.Location = new System.Drawing.Point(4, 205);
			label16.Name = "label16";
			label16.Size = new System.Drawing.Size(24, 13);
			label16.TabIndex = 25;
			label16.Text = "Fax";
			// 
			// label17
			// 
			label17.AutoSize = true;
			label17.Location = new System.Drawing.Point(3, 182);
			label17.Name = "label17";
			label17.Size = new System.Drawing.Size(38, 13);
			label17.TabIndex = 23;
			label17.Text = "Phone";
			// 
			// label18
			// 
			label18.AutoSize = true;
			label18.Location = new System.Drawing.Point(135, 132);
			label18.Name = "label18";
			label18.Size = new System.Drawing.Size(32, 13);
			label18.TabIndex = 21;
			label18.Text = "State";
			// 
			// label19
			// 
			label19.AutoSize = true;
			label19.Location = new System.Drawing.Point(4, 132);
			label19.Name = "label19";
			label19.Size = new System.Drawing.Size(24, 13);
			label19.TabIndex = 17;
			label19.Text = "City";
			// 
			// label20
			// 
			label20.AutoSize = true;
			label20.Location = new System.Drawing.Point(3, 110);
			label20.Name = "label20";
			label20.Size = new System.Drawing.Size(54, 13);
			label20.TabIndex = 15;
			label20.Text = "Address 2";
			// 
			// label21
			// 
			label21.AutoSize = true;
			label21.Location = new System.Drawing.Point(3, 89);
			label21.Name = "label21";
			label21.Size = new System.Drawing.Size(54, 13);
			label21.TabIndex = 13;
			label21.Text = "Address 1";
			// 
			// label22
			// 
			label22.AutoSize = true;
			label22.Location = new System.Drawing.Point(3, 47);
			label22.Name = "label22";
			label22.Size = new System.Drawing.Size(82, 13);
			label22.TabIndex = 11;
			label22.Text = "Company Name";
			// 
			// label24
			// 
			label24.AutoSize = true;
			label24.Location = new System.Drawing.Point(3, 25);
			label24.Name = "label24";
			label24.Size = new System.Drawing.Size(68, 13);
			label24.TabIndex = 9;
			label24.Text = "Customer ID:";
			// 
			// mSaveFormBtn
			// 
			mSaveFormBtn.Location = new System.Drawing.Point(855, 572);
			mSaveFormBtn.Name = "mSaveFormBtn";
			mSaveFormBtn.Size = new System.Drawing.Size(75, 23);
			mSaveFormBtn.TabIndex = 71;
			mSaveFormBtn.Text = "Save";
			mSaveFormBtn.UseVisualStyleBackColor = true;
			mSaveFormBtn.Click += saveFormToolStripMenuItem_Click;
			// 
			// mCashRadio
			// 
			mCashRadio.AutoSize = true;
			mCashRadio.Checked = true;
			mCashRadio.Location = new System.Drawing.Point(6, 18);
			mCashRadio.Name = "mCashRadio";
			mCashRadio.Size = new System.Drawing.Size(49, 17);
			mCashRadio.TabIndex = 71;
			mCashRadio.TabStop = true;
			mCashRadio.Text = "Cash";
			mCashRadio.UseVisualStyleBackColor = true;
			mCashRadio.CheckedChanged += mFinanceRadio_CheckedChanged;
			// 
			// mFinanceRadio
			// 
			mFinanceRadio.AutoSize = true;
			mFinanceRadio.Location = new System.Drawing.Point(6, 61);
			mFinanceRadio.Name = "mFinanceRadio";
			mFinanceRadio.Size = new System.Drawing.Size(63, 17);
			mFinanceRadio.TabIndex = 73;
			mFinanceRadio.Text = "Finance";
			mFinanceRadio.UseVisualStyleBackColor = true;
			// 
			// mPaymentGroup
			// 
			mPaymentGroup.Controls.Add(label56);
			mPaymentGroup.Controls.Add(mFET_TaxableTxt);
			mPaymentGroup.Controls.Add(label55);
			mPaymentGroup.Controls.Add(mRentalPaidTxt);
			mPaymentGroup.Controls.Add(label52);
			mPaymentGroup.Controls.Add(mFETTxt);
			mPaymentGroup.Controls.Add(label51);
			mPaymentGroup.Controls.Add(mOnAccountRadio);
			mPaymentGroup.Controls.Add(mSalesTaxTxt);
			mPaymentGroup.Controls.Add(label44);
			mPaymentGroup.Controls.Add(mDownPaymentTxt);
			mPaymentGroup.Controls.Add(mFinanceRateTxt);
			mPaymentGroup.Controls.Add(label29);
			mPaymentGroup.Controls.Add(mFinanceCommentsTxt);
			mPaymentGroup.Controls.Add(mInsuranceChk);
			mPaymentGroup.Controls.Add(mInsurancetxt);
			mPaymentGroup.Controls.Add(label28);
			mPaymentGroup.Controls.Add(mFinanceDurationNumeric);
			mPaymentGroup.Controls.Add(label27);
			mPaymentGroup.Controls.Add(label26);
			mPaymentGroup.Controls.Add(mCashRadio);
			mPaymentGroup.Controls.Add(mFinanceRadio);
			mPaymentGroup.Location = new System.Drawing.Point(6, 6);
			mPaymentGroup.Name = "mPaymentGroup";
			mPaymentGroup.Size = new System.Drawing.Size(654, 219);
			mPaymentGroup.TabIndex = 74;
			mPaymentGroup.TabStop = false;
			mPaymentGroup.Text = "Payment Terms";
			// 
			// label56
			// 
			label56.AutoSize = true;
			label56.Location = new System.Drawing.Point(424, 112);
			label56.Name = "label56";
			label56.Size = new System.Drawing.Size(28, 13);
			label56.TabIndex = 92;
			label56.Text = "on $";
			// 
			// mFET_TaxableTxt
			// 
			mFET_TaxableTxt.DefaultBackground = System.Drawing.SystemColors.Window;
			mFET_TaxableTxt.Location = new System.Drawing.Point(452, 109);
			mFET_TaxableTxt.Name = "mFET_TaxableTxt";
			mFET_TaxableTxt.Size = new System.Drawing.Size(71, 20);
			mFET_TaxableTxt.TabIndex = 89;
			mFET_TaxableTxt.TextChanged += mFETTxt_TextChanged;
			// 
			// label55
			// 
			label55.AutoSize = true;
			label55.Location = new System.Drawing.Point(253, 112);
			label55.Name = "label55";
			label55.Size = new System.Drawing.Size(108, 13);
			label55.TabIndex = 91;
			label55.Text = "Federal Excise Tax %";
			// 
			// mRentalPaidTxt
			// 
			mRentalPaidTxt.DefaultBackground = System.Drawing.SystemColors.Window;
			mRentalPaidTxt.Location = new System.Drawing.Point(367, 150);
			mRentalPaidTxt.Name = "mRentalPaidTxt";
			mRentalPaidTxt.Size = new System.Drawing.Size(51, 20);
			mRentalPaidTxt.TabIndex = 90;
			mRentalPaidTxt.TextChanged += mRentalPaidTxt_TextChanged;
			mRentalPaidTxt.Leave += mRentalPaidTxt_Leave;
			// 
			// label52
			// 
			label52.AutoSize = true;
			label52.Location = new System.Drawing.Point(276, 153);
			label52.Name = "label52";
			label52.Size = new System.Drawing.Size(85, 13);
			label52.TabIndex = 89;
			label52.Text = "Rental Recap  $";
			// 
			// mFETTxt
			// 
			mFETTxt.DefaultBackground = System.Drawing.SystemColors.Window;
			mFETTxt.Location = new System.Drawing.Point(367, 109);
			mFETTxt.Name = "mFETTxt";
			mFETTxt.Size = new System.Drawing.Size(51, 20);
			mFETTxt.TabIndex = 88;
			mFETTxt.TextChanged += mFETTxt_TextChanged;
			mFETTxt.Leave += mFETTxt_Leave;
			// 
			// label51
			// 
			label51.AutoSize = true;
			label51.Location = new System.Drawing.Point(85, 112);
			label51.Name = "label51";
			label51.Size = new System.Drawing.Size(13, 13);
			label51.TabIndex = 86;
			label51.Text = "$";
			label51.Visible = false;
			// 
			// mOnAccountRadio
			// 
			mOnAccountRadio.AutoSize = true;
			mOnAccountRadio.Location = new System.Drawing.Point(6, 38);
			mOnAccountRadio.Name = "mOnAccountRadio";
			mOnAccountRadio.Size = new System.Drawing.Size(82, 17);
			mOnAccountRadio.TabIndex = 72;
			mOnAccountRadio.TabStop = true;
			mOnAccountRadio.Text = "On Account";
			mOnAccountRadio.UseVisualStyleBackColor = true;
			mOnAccountRadio.CheckedChanged += mFinanceRadio_CheckedChanged;
			// 
			// mSalesTaxTxt
			// 
			mSalesTaxTxt.DefaultBackground = System.Drawing.SystemColors.Window;
			mSalesTaxTxt.Location = new System.Drawing.Point(100, 187);
			mSalesTaxTxt.Name = "mSalesTaxTxt";
			mSalesTaxTxt.Size = new System.Drawing.Size(51, 20);
			mSalesTaxTxt.TabIndex = 85;
			mSalesTaxTxt.TextChanged += TotalInputChanged;
			// 
			// label44
			// 
			label44.AutoSize = true;
			label44.Location = new System.Drawing.Point(6, 190);
			label44.Name = "label44";
			label44.Size = new System.Drawing.Size(71, 13);
			label44.TabIndex = 84;
			label44.Text = "Sales Tax (%)";
			// 
			// mDownPaymentTxt
			// 
			mDownPaymentTxt.DefaultBackground = System.Drawing.SystemColors.Window;
			mDownPaymentTxt.Location = new System.Drawing.Point(100, 148);
			mDownPaymentTxt.Name = "mDownPaymentTxt";
			mDownPaymentTxt.Size = new System.Drawing.Size(51, 20);
			mDownPaymentTxt.TabIndex = 83;
			mDownPaymentTxt.TextChanged += TotalInputChanged;
			mDownPaymentTxt.Leave += mDownPaymentTxt_Leave;
			// 
			// mFinanceRateTxt
			// 
			mFinanceRateTxt.DefaultBackground = System.Drawing.SystemColors.Window;
			mFinanceRateTxt.Enabled = false;
			mFinanceRateTxt.Location = new System.Drawing.Point(103, 60);
			mFinanceRateTxt.Name = "mFinanceRateTxt";
			mFinanceRateTxt.Size = new System.Drawing.Size(34, 20);
			mFinanceRateTxt.TabIndex = 74;
			mFinanceRateTxt.TextChanged += Generic_ValueChanged;
			mFinanceRateTxt.Leave += mFinanceRateTxt_Leave;
			// 
			// label29
			// 
			label29.AutoSize = true;
			label29.Location = new System.Drawing.Point(3, 151);
			label29.Name = "label29";
			label29.Size = new System.Drawing.Size(91, 13);
			label29.TabIndex = 82;
			label29.Text = "Down Payment  $";
			// 
			// mFinanceCommentsTxt
			// 
			mFinanceCommentsTxt.DefaultBackground = System.Drawing.SystemColors.Window;
			mFinanceCommentsTxt.Location = new System.Drawing.Point(367, 60);
			mFinanceCommentsTxt.Multiline = true;
			mFinanceCommentsTxt.Name = "mFinanceCommentsTxt";
			mFinanceCommentsTxt.Size = new System.Drawing.Size(215, 36);
			mFinanceCommentsTxt.TabIndex = 79;
			mFinanceCommentsTxt.TextChanged += Generic_ValueChanged;
			// 
			// mInsuranceChk
			// 
			mInsuranceChk.AutoSize = true;
			mInsuranceChk.Location = new System.Drawing.Point(6, 111);
			mInsuranceChk.Name = "mInsuranceChk";
			mInsuranceChk.Size = new System.Drawing.Size(73, 17);
			mInsuranceChk.TabIndex = 80;
			mInsuranceChk.Text = "Insurance";
			mInsuranceChk.UseVisualStyleBackColor = true;
			mInsuranceChk.CheckedChanged += mInsuranceChk_CheckedChanged;
			// 
			// mInsurancetxt
			// 
			mInsurancetxt.DefaultBackground = System.Drawing.SystemColors.Window;
			mInsurancetxt.Enabled = false;
			mInsurancetxt.Location = new System.Drawing.Point(100, 109);
			mInsurancetxt.Name = "mInsurancetxt";
			mInsurancetxt.Size = new System.Drawing.Size(51, 20);
			mInsurancetxt.TabIndex = 81;
			mInsurancetxt.Visible = false;
			mInsurancetxt.TextChanged += TotalInputChanged;
			// 
			// label28
			// 
			label28.AutoSize = true;
			label28.Location = new System.Drawing.Point(305, 63);
			label28.Name = "label28";
			label28.Size = new System.Drawing.Size(56, 13);
			label28.TabIndex = 78;
			label28.Text = "Comments";
			// 
			// mFinanceDurationNumeric
			// 
			mFinanceDurationNumeric.Enabled = false;
			mFinanceDurationNumeric.Location = new System.Drawing.Point(250, 61);
			mFinanceDurationNumeric.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			mFinanceDurationNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			mFinanceDurationNumeric.Name = "mFinanceDurationNumeric";
			mFinanceDurationNumeric.Size = new System.Drawing.Size(49, 20);
			mFinanceDurationNumeric.TabIndex = 77;
			mFinanceDurationNumeric.Value = new decimal(new int[] { 12, 0, 0, 0 });
			// 
			// label27
			// 
			label27.AutoSize = true;
			label27.Location = new System.Drawing.Point(137, 63);
			label27.Name = "label27";
			label27.Size = new System.Drawing.Size(107, 13);
			label27.TabIndex = 76;
			label27.Text = "%   Duration (months)";
			// 
			// label26
			// 
			label26.AutoSize = true;
			label26.Location = new System.Drawing.Point(75, 63);
			label26.Name = "label26";
			label26.Size = new System.Drawing.Size(30, 13);
			label26.TabIndex = 74;
			label26.Text = "Rate";
			// 
			// panel1
			// 
			panel1.AutoScroll = true;
			panel1.Controls.Add(mTotalsGroup);
			panel1.Controls.Add(groupBox3);
			panel1.Controls.Add(mTabs);
			panel1.Controls.Add(groupBox1);
			panel1.Controls.Add(mSaveFormBtn);
			panel1.Controls.Add(mInfoGroup);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new System.Drawing.Point(0, 24);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(940, 700);
			panel1.TabIndex = 82;
			panel1.Click += MainForm_Click;
			panel1.Resize += panel1_Resize;
			// 
			// mTotalsGroup
			// 
			mTotalsGroup.Controls.Add(panel2);
			mTotalsGroup.Location = new System.Drawing.Point(688, 192);
			mTotalsGroup.Name = "mTotalsGroup";
			mTotalsGroup.Size = new System.Drawing.Size(245, 374);
			mTotalsGroup.TabIndex = 86;
			mTotalsGroup.TabStop = false;
			mTotalsGroup.Text = "Totals";
			// 
			// panel2
			// 
			panel2.AutoScroll = true;
			panel2.Controls.Add(mTotalRentalRecap);
			panel2.Controls.Add(label36);
			panel2.Controls.Add(mTotalDownTxt);
			panel2.Controls.Add(label57);
			panel2.Controls.Add(mTotalDueTxt);
			panel2.Controls.Add(label54);
			panel2.Controls.Add(label25);
			panel2.Controls.Add(mTotalTaxableTxt);
			panel2.Controls.Add(mTotalExtrasTxt);
			panel2.Controls.Add(label53);
			panel2.Controls.Add(label30);
			panel2.Controls.Add(mSalePriceDiscountLbl);
			panel2.Controls.Add(mTotalUnitTxt);
			panel2.Controls.Add(mTotalTaxTxt);
			panel2.Controls.Add(label31);
			panel2.Controls.Add(label35);
			panel2.Controls.Add(mTotalCostsTxt);
			panel2.Controls.Add(label32);
			panel2.Controls.Add(mProfitPercentLabel);
			panel2.Controls.Add(mTotalAllowanceTxt);
			panel2.Controls.Add(mTotalProfitTxt);
			panel2.Controls.Add(label33);
			panel2.Controls.Add(label37);
			panel2.Controls.Add(mTotalBookTxt);
			panel2.Controls.Add(mTotalActualSaleTxt);
			panel2.Controls.Add(label34);
			panel2.Controls.Add(label38);
			panel2.Controls.Add(mTotalOverAllowTxt);
			panel2.Controls.Add(mTotalLessOverAllow);
			panel2.Controls.Add(mSalePriceLbl);
			panel2.Controls.Add(label39);
			panel2.Controls.Add(mTotalSaleTxt);
			panel2.Dock = DockStyle.Fill;
			panel2.Location = new System.Drawing.Point(3, 16);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(239, 355);
			panel2.TabIndex = 27;
			// 
			// mTotalRentalRecap
			// 
			mTotalRentalRecap.Location = new System.Drawing.Point(130, 142);
			mTotalRentalRecap.Name = "mTotalRentalRecap";
			mTotalRentalRecap.ReadOnly = true;
			mTotalRentalRecap.Size = new System.Drawing.Size(100, 20);
			mTotalRentalRecap.TabIndex = 32;
			// 
			// label36
			// 
			label36.AutoSize = true;
			label36.Location = new System.Drawing.Point(45, 145);
			label36.Name = "label36";
			label36.Size = new System.Drawing.Size(85, 13);
			label36.TabIndex = 31;
			label36.Text = "Rental Recap  $";
			// 
			// mTotalDownTxt
			// 
			mTotalDownTxt.Location = new System.Drawing.Point(130, 310);
			mTotalDownTxt.Name = "mTotalDownTxt";
			mTotalDownTxt.ReadOnly = true;
			mTotalDownTxt.Size = new System.Drawing.Size(100, 20);
			mTotalDownTxt.TabIndex = 30;
			// 
			// label57
			// 
			label57.AutoSize = true;
			label57.Location = new System.Drawing.Point(39, 313);
			label57.Name = "label57";
			label57.Size = new System.Drawing.Size(91, 13);
			label57.TabIndex = 29;
			label57.Text = "Down Payment  $";
			// 
			// mTotalDueTxt
			// 
			mTotalDueTxt.Location = new System.Drawing.Point(130, 332);
			mTotalDueTxt.Name = "mTotalDueTxt";
			mTotalDueTxt.ReadOnly = true;
			mTotalDueTxt.Size = new System.Drawing.Size(100, 20);
			mTotalDueTxt.TabIndex = 28;
			// 
			// label54
			// 
			label54.AutoSize = true;
			label54.Location = new System.Drawing.Point(64, 335);
			label54.Name = "label54";
			label54.Size = new System.Drawing.Size(66, 13);
			label54.TabIndex = 27;
			label54.Text = "Total Due  $";
			// 
			// label25
			// 
			label25.AutoSize = true;
			label25.Location = new System.Drawing.Point(54, 9);
			label25.Name = "label25";
			label25.Size = new System.Drawing.Size(75, 13);
			label25.TabIndex = 0;
			label25.Text = "Total Extras  $";
			// 
			// mTotalTaxableTxt
			// 
			mTotalTaxableTxt.Location = new System.Drawing.Point(130, 197);
			mTotalTaxableTxt.Name = "mTotalTaxableTxt";
			mTotalTaxableTxt.ReadOnly = true;
			mTotalTaxableTxt.Size = new System.Drawing.Size(100, 20);
			mTotalTaxableTxt.TabIndex = 26;
			// 
			// mTotalExtrasTxt
			// 
			mTotalExtrasTxt.Location = new System.Drawing.Point(130, 5);
			mTotalExtrasTxt.Name = "mTotalExtrasTxt";
			mTotalExtrasTxt.ReadOnly = true;
			mTotalExtrasTxt.Size = new System.Drawing.Size(100, 20);
			mTotalExtrasTxt.TabIndex = 1;
			// 
			// label53
			// 
			label53.AutoSize = true;
			label53.Location = new System.Drawing.Point(67, 200);
			label53.Name = "label53";
			label53.Size = new System.Drawing.Size(57, 13);
			label53.TabIndex = 25;
			label53.Text = "Taxable  $";
			// 
			// label30
			// 
			label30.AutoSize = true;
			label30.Location = new System.Drawing.Point(35, 30);
			label30.Name = "label30";
			label30.Size = new System.Drawing.Size(94, 13);
			label30.TabIndex = 2;
			label30.Text = "Total Unit Costs  $";
			// 
			// mSalePriceDiscountLbl
			// 
			mSalePriceDiscountLbl.Location = new System.Drawing.Point(16, 181);
			mSalePriceDiscountLbl.Name = "mSalePriceDiscountLbl";
			mSalePriceDiscountLbl.Size = new System.Drawing.Size(104, 23);
			mSalePriceDiscountLbl.TabIndex = 24;
			mSalePriceDiscountLbl.Text = "(with 100% discount)";
			mSalePriceDiscountLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
			mSalePriceDiscountLbl.Visible = false;
			// 
			// mTotalUnitTxt
			// 
			mTotalUnitTxt.Location = new System.Drawing.Point(130, 27);
			mTotalUnitTxt.Name = "mTotalUnitTxt";
			mTotalUnitTxt.ReadOnly = true;
			mTotalUnitTxt.Size = new System.Drawing.Size(100, 20);
			mTotalUnitTxt.TabIndex = 3;
			// 
			// mTotalTaxTxt
			// 
			mTotalTaxTxt.Location = new System.Drawing.Point(130, 287);
			mTotalTaxTxt.Name = "mTotalTaxTxt";
			mTotalTaxTxt.ReadOnly = true;
			mTotalTaxTxt.Size = new System.Drawing.Size(100, 20);
			mTotalTaxTxt.TabIndex = 23;
			// 
			// label31
			// 
			label31.AutoSize = true;
			label31.Location = new System.Drawing.Point(57, 53);
			label31.Name = "label31";
			label31.Size = new System.Drawing.Size(72, 13);
			label31.TabIndex = 4;
			label31.Text = "Total Costs  $";
			// 
			// label35
			// 
			label35.AutoSize = true;
			label35.Location = new System.Drawing.Point(93, 290);
			label35.Name = "label35";
			label35.Size = new System.Drawing.Size(37, 13);
			label35.TabIndex = 22;
			label35.Text = "Tax  $";
			// 
			// mTotalCostsTxt
			// 
			mTotalCostsTxt.Location = new System.Drawing.Point(130, 50);
			mTotalCostsTxt.Name = "mTotalCostsTxt";
			mTotalCostsTxt.ReadOnly = true;
			mTotalCostsTxt.Size = new System.Drawing.Size(100, 20);
			mTotalCostsTxt.TabIndex = 5;
			// 
			// label32
			// 
			label32.AutoSize = true;
			label32.Location = new System.Drawing.Point(61, 76);
			label32.Name = "label32";
			label32.Size = new System.Drawing.Size(68, 13);
			label32.TabIndex = 6;
			label32.Text = "Allowance  $";
			// 
			// mProfitPercentLabel
			// 
			mProfitPercentLabel.AutoSize = true;
			mProfitPercentLabel.Location = new System.Drawing.Point(176, 267);
			mProfitPercentLabel.Name = "mProfitPercentLabel";
			mProfitPercentLabel.Size = new System.Drawing.Size(54, 13);
			mProfitPercentLabel.TabIndex = 20;
			mProfitPercentLabel.Text = "% of Profit";
			mProfitPercentLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// mTotalAllowanceTxt
			// 
			mTotalAllowanceTxt.Location = new System.Drawing.Point(130, 73);
			mTotalAllowanceTxt.Name = "mTotalAllowanceTxt";
			mTotalAllowanceTxt.ReadOnly = true;
			mTotalAllowanceTxt.Size = new System.Drawing.Size(100, 20);
			mTotalAllowanceTxt.TabIndex = 7;
			// 
			// mTotalProfitTxt
			// 
			mTotalProfitTxt.Location = new System.Drawing.Point(82, 264);
			mTotalProfitTxt.Name = "mTotalProfitTxt";
			mTotalProfitTxt.ReadOnly = true;
			mTotalProfitTxt.Size = new System.Drawing.Size(88, 20);
			mTotalProfitTxt.TabIndex = 19;
			// 
			// label33
			// 
			label33.AutoSize = true;
			label33.Location = new System.Drawing.Point(79, 99);
			label33.Name = "label33";
			label33.Size = new System.Drawing.Size(50, 13);
			label33.TabIndex = 8;
			label33.Text = "(Book)  $";
			// 
			// label37
			// 
			label37.AutoSize = true;
			label37.Location = new System.Drawing.Point(5, 267);
			label37.Name = "label37";
			label37.Size = new System.Drawing.Size(78, 13);
			label37.TabIndex = 18;
			label37.Text = "Profit Margin  $";
			// 
			// mTotalBookTxt
			// 
			mTotalBookTxt.Location = new System.Drawing.Point(130, 96);
			mTotalBookTxt.Name = "mTotalBookTxt";
			mTotalBookTxt.ReadOnly = true;
			mTotalBookTxt.Size = new System.Drawing.Size(100, 20);
			mTotalBookTxt.TabIndex = 9;
			// 
			// mTotalActualSaleTxt
			// 
			mTotalActualSaleTxt.Location = new System.Drawing.Point(130, 241);
			mTotalActualSaleTxt.Name = "mTotalActualSaleTxt";
			mTotalActualSaleTxt.ReadOnly = true;
			mTotalActualSaleTxt.Size = new System.Drawing.Size(100, 20);
			mTotalActualSaleTxt.TabIndex = 17;
			// 
			// label34
			// 
			label34.AutoSize = true;
			label34.Location = new System.Drawing.Point(35, 121);
			label34.Name = "label34";
			label34.Size = new System.Drawing.Size(94, 13);
			label34.TabIndex = 10;
			label34.Text = "Over Allowance  $";
			// 
			// label38
			// 
			label38.AutoSize = true;
			label38.Location = new System.Drawing.Point(30, 244);
			label38.Name = "label38";
			label38.Size = new System.Drawing.Size(100, 13);
			label38.TabIndex = 16;
			label38.Text = "Actual Sale Price  $";
			// 
			// mTotalOverAllowTxt
			// 
			mTotalOverAllowTxt.Location = new System.Drawing.Point(130, 118);
			mTotalOverAllowTxt.Name = "mTotalOverAllowTxt";
			mTotalOverAllowTxt.ReadOnly = true;
			mTotalOverAllowTxt.Size = new System.Drawing.Size(100, 20);
			mTotalOverAllowTxt.TabIndex = 11;
			// 
			// mTotalLessOverAllow
			// 
			mTotalLessOverAllow.Location = new System.Drawing.Point(130, 218);
			mTotalLessOverAllow.Name = "mTotalLessOverAllow";
			mTotalLessOverAllow.ReadOnly = true;
			mTotalLessOverAllow.Size = new System.Drawing.Size(100, 20);
			mTotalLessOverAllow.TabIndex = 15;
			// 
			// mSalePriceLbl
			// 
			mSalePriceLbl.AutoSize = true;
			mSalePriceLbl.Location = new System.Drawing.Point(62, 168);
			mSalePriceLbl.Name = "mSalePriceLbl";
			mSalePriceLbl.Size = new System.Drawing.Size(67, 13);
			mSalePriceLbl.TabIndex = 12;
			mSalePriceLbl.Text = "Sale Price  $";
			// 
			// label39
			// 
			label39.AutoSize = true;
			label39.Location = new System.Drawing.Point(35, 221);
			label39.Name = "label39";
			label39.Size = new System.Drawing.Size(95, 13);
			label39.TabIndex = 14;
			label39.Text = "Less Over Allow  $";
			// 
			// mTotalSaleTxt
			// 
			mTotalSaleTxt.Location = new System.Drawing.Point(130, 165);
			mTotalSaleTxt.Name = "mTotalSaleTxt";
			mTotalSaleTxt.ReadOnly = true;
			mTotalSaleTxt.Size = new System.Drawing.Size(100, 20);
			mTotalSaleTxt.TabIndex = 13;
			// 
			// groupBox3
			// 
			groupBox3.Controls.Add(mSalesmanNameTxt);
			groupBox3.Controls.Add(mChangeSalesmanBtn);
			groupBox3.Controls.Add(mSalesmanListBox);
			groupBox3.Location = new System.Drawing.Point(427, 3);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new System.Drawing.Size(255, 183);
			groupBox3.TabIndex = 85;
			groupBox3.TabStop = false;
			groupBox3.Text = "Salesperson";
			// 
			// mSalesmanNameTxt
			// 
			mSalesmanNameTxt.BackColor = System.Drawing.SystemColors.Control;
			mSalesmanNameTxt.DefaultBackground = System.Drawing.SystemColors.Control;
			mSalesmanNameTxt.Location = new System.Drawing.Point(6, 22);
			mSalesmanNameTxt.Multiline = true;
			mSalesmanNameTxt.Name = "mSalesmanNameTxt";
			mSalesmanNameTxt.ReadOnly = true;
			mSalesmanNameTxt.Size = new System.Drawing.Size(243, 97);
			mSalesmanNameTxt.TabIndex = 70;
			mSalesmanNameTxt.TabStop = false;
			// 
			// mTabs
			// 
			mTabs.Appearance = TabAppearance.FlatButtons;
			mTabs.Controls.Add(mCustomerTab);
			mTabs.Controls.Add(mPaymentTab);
			mTabs.Controls.Add(mSaleTab);
			mTabs.Controls.Add(mExpensesTab);
			mTabs.Controls.Add(mTradeInTab);
			mTabs.Controls.Add(mNotesTab);
			mTabs.Location = new System.Drawing.Point(12, 192);
			mTabs.Name = "mTabs";
			mTabs.SelectedIndex = 0;
			mTabs.Size = new System.Drawing.Size(676, 403);
			mTabs.TabIndex = 84;
			// 
			// mCustomerTab
			// 
			mCustomerTab.Controls.Add(mDiscountPercentTxt);
			mCustomerTab.Controls.Add(label42);
			mCustomerTab.Controls.Add(mDiscountCommentsTxt);
			mCustomerTab.Controls.Add(label41);
			mCustomerTab.Controls.Add(mBillingGrpBox);
			mCustomerTab.Controls.Add(mShippingGrpBox);
			mCustomerTab.Location = new System.Drawing.Point(4, 25);
			mCustomerTab.Name = "mCustomerTab";
			mCustomerTab.Padding = new Padding(3);
			mCustomerTab.Size = new System.Drawing.Size(668, 374);
			mCustomerTab.TabIndex = 0;
			mCustomerTab.Text = "Customer";
			mCustomerTab.UseVisualStyleBackColor = true;
			// 
			// mDiscountPercentTxt
			// 
			mDiscountPercentTxt.DefaultBackground = System.Drawing.SystemColors.Window;
			mDiscountPercentTxt.Location = new System.Drawing.Point(128, 297);
			mDiscountPercentTxt.Name = "mDiscountPercentTxt";
			mDiscountPercentTxt.Size = new System.Drawing.Size(45, 20);
			mDiscountPercentTxt.TabIndex = 88;
			mDiscountPercentTxt.TextChanged += mDiscountPercentTxt_TextChanged;
			// 
			// label42
			// 
			label42.AutoSize = true;
			label42.Location = new System.Drawing.Point(10, 324);
			label42.Name = "label42";
			label42.Size = new System.Drawing.Size(101, 13);
			label42.TabIndex = 91;
			label42.Text = "Discount Comments";
			// 
			// mDiscountCommentsTxt
			// 
			mDiscountCommentsTxt.Location = new System.Drawing.Point(128, 321);
			mDiscountCommentsTxt.Name = "mDiscountCommentsTxt";
			mDiscountCommentsTxt.Size = new System.Drawing.Size(133, 20);
			mDiscountCommentsTxt.TabIndex = 90;
			mDiscountCommentsTxt.TextChanged += Generic_ValueChanged;
			// 
			// label41
			// 
			label41.AutoSize = true;
			label41.Location = new System.Drawing.Point(9, 300);
			label41.Name = "label41";
			label41.Size = new System.Drawing.Size(113, 13);
			label41.TabIndex = 89;
			label41.Text = "Customer Discount (%)";
			// 
			// mPaymentTab
			// 
			mPaymentTab.Controls.Add(label48);
			mPaymentTab.Controls.Add(mPOCommentsTxt);
			mPaymentTab.Controls.Add(label46);
			mPaymentTab.Controls.Add(label43);
			mPaymentTab.Controls.Add(mCommentsTxt);
			mPaymentTab.Controls.Add(mPaymentGroup);
			mPaymentTab.Location = new System.Drawing.Point(4, 25);
			mPaymentTab.Name = "mPaymentTab";
			mPaymentTab.Padding = new Padding(3);
			mPaymentTab.Size = new System.Drawing.Size(668, 374);
			mPaymentTab.TabIndex = 1;
			mPaymentTab.Text = "Payment";
			mPaymentTab.UseVisualStyleBackColor = true;
			// 
			// label48
			// 
			label48.AutoSize = true;
			label48.Location = new System.Drawing.Point(134, 250);
			label48.Name = "label48";
			label48.Size = new System.Drawing.Size(74, 13);
			label48.TabIndex = 92;
			label48.Text = "PO Comments";
			// 
			// mPOCommentsTxt
			// 
			mPOCommentsTxt.Location = new System.Drawing.Point(214, 247);
			mPOCommentsTxt.Multiline = true;
			mPOCommentsTxt.Name = "mPOCommentsTxt";
			mPOCommentsTxt.Size = new System.Drawing.Size(259, 38);
			mPOCommentsTxt.TabIndex = 88;
			// 
			// label46
			// 
			label46.AutoSize = true;
			label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
			label46.Location = new System.Drawing.Point(114, 301);
			label46.Name = "label46";
			label46.Size = new System.Drawing.Size(94, 13);
			label46.TabIndex = 90;
			label46.Text = "(Internal Use Only)";
			// 
			// label43
			// 
			label43.AutoSize = true;
			label43.Location = new System.Drawing.Point(12, 301);
			label43.Name = "label43";
			label43.Size = new System.Drawing.Size(105, 13);
			label43.TabIndex = 89;
			label43.Text = "Additional Comments";
			// 
			// mCommentsTxt
			// 
			mCommentsTxt.Location = new System.Drawing.Point(214, 298);
			mCommentsTxt.Multiline = true;
			mCommentsTxt.Name = "mCommentsTxt";
			mCommentsTxt.Size = new System.Drawing.Size(259, 72);
			mCommentsTxt.TabIndex = 91;
			mCommentsTxt.TextChanged += Generic_ValueChanged;
			// 
			// mSaleTab
			// 
			mSaleTab.Controls.Add(mOrderTable);
			mSaleTab.Location = new System.Drawing.Point(4, 25);
			mSaleTab.Name = "mSaleTab";
			mSaleTab.Padding = new Padding(3);
			mSaleTab.Size = new System.Drawing.Size(668, 374);
			mSaleTab.TabIndex = 2;
			mSaleTab.Text = "Sale Items";
			mSaleTab.UseVisualStyleBackColor = true;
			// 
			// mOrderTable
			// 
			mOrderTable.CopyExpensesEvent = null;
			mOrderTable.Location = new System.Drawing.Point(0, 0);
			mOrderTable.Name = "mOrderTable";
			mOrderTable.Size = new System.Drawing.Size(668, 374);
			mOrderTable.StatusLabel = null;
			mOrderTable.TabIndex = 86;
			mOrderTable.TotalsChangedEvent = null;
			// 
			// mExpensesTab
			// 
			mExpensesTab.Controls.Add(label50);
			mExpensesTab.Controls.Add(mExpensesTable);
			mExpensesTab.Location = new System.Drawing.Point(4, 25);
			mExpensesTab.Name = "mExpensesTab";
			mExpensesTab.Padding = new Padding(3);
			mExpensesTab.Size = new System.Drawing.Size(668, 374);
			mExpensesTab.TabIndex = 3;
			mExpensesTab.Text = "Expenses";
			mExpensesTab.UseVisualStyleBackColor = true;
			// 
			// label50
			// 
			label50.AutoSize = true;
			label50.Location = new System.Drawing.Point(6, 15);
			label50.Name = "label50";
			label50.Size = new System.Drawing.Size(316, 13);
			label50.TabIndex = 1;
			label50.Text = "This table is for internal use only and will not be seen by customes";
			// 
			// mExpensesTable
			// 
			mExpensesTable.Location = new System.Drawing.Point(0, 42);
			mExpensesTable.Name = "mExpensesTable";
			mExpensesTable.Size = new System.Drawing.Size(668, 332);
			mExpensesTable.StatusLabel = null;
			mExpensesTable.TabIndex = 0;
			mExpensesTable.TotalsChangedEvent = null;
			// 
			// mTradeInTab
			// 
			mTradeInTab.Controls.Add(mTradeTable);
			mTradeInTab.Location = new System.Drawing.Point(4, 25);
			mTradeInTab.Name = "mTradeInTab";
			mTradeInTab.Padding = new Padding(3);
			mTradeInTab.Size = new System.Drawing.Size(668, 374);
			mTradeInTab.TabIndex = 4;
			mTradeInTab.Text = "Trade";
			mTradeInTab.UseVisualStyleBackColor = true;
			// 
			// mTradeTable
			// 
			mTradeTable.Location = new System.Drawing.Point(3, 0);
			mTradeTable.Name = "mTradeTable";
			mTradeTable.Size = new System.Drawing.Size(665, 374);
			mTradeTable.StatusLabel = null;
			mTradeTable.TabIndex = 0;
			mTradeTable.TotalsChangedEvent = null;
			// 
			// mNotesTab
			// 
			mNotesTab.Controls.Add(mNotesTxt);
			mNotesTab.Controls.Add(label47);
			mNotesTab.Location = new System.Drawing.Point(4, 25);
			mNotesTab.Name = "mNotesTab";
			mNotesTab.Padding = new Padding(3);
			mNotesTab.Size = new System.Drawing.Size(668, 374);
			mNotesTab.TabIndex = 5;
			mNotesTab.Text = "Notes";
			mNotesTab.UseVisualStyleBackColor = true;
			// 
			// mNotesTxt
			// 
			mNotesTxt.Location = new System.Drawing.Point(9, 32);
			mNotesTxt.Multiline = true;
			mNotesTxt.Name = "mNotesTxt";
			mNotesTxt.Size = new System.Drawing.Size(458, 150);
			mNotesTxt.TabIndex = 1;
			mNotesTxt.TextChanged += Generic_ValueChanged;
			// 
			// label47
			// 
			label47.AutoSize = true;
			label47.Location = new System.Drawing.Point(6, 16);
			label47.Name = "label47";
			label47.Size = new System.Drawing.Size(106, 13);
			label47.TabIndex = 0;
			label47.Text = "For Internal Use Only";
			// 
			// mStatusBar
			// 
			mStatusBar.Items.AddRange(new ToolStripItem[] { mStatus, mStatusTxt, toolStripStatusLabel3, mConnectionStatus });
			mStatusBar.Location = new System.Drawing.Point(0, 700);
			mStatusBar.Name = "mStatusBar";
			mStatusBar.Size = new System.Drawing.Size(940, 24);
			mStatusBar.TabIndex = 83;
			mStatusBar.Text = "statusStrip1";
			// 
			// mStatus
			// 
			mStatus.Name = "mStatus";
			mStatus.Size = new System.Drawing.Size(0, 19);
			// 
			// mStatusTxt
			// 
			mStatusTxt.AutoSize = false;
			mStatusTxt.BorderSides = ToolStripStatusLabelBorderSides.All;
			mStatusTxt.BorderStyle = Border3DStyle.SunkenOuter;
			mStatusTxt.Name = "mStatusTxt";
			mStatusTxt.Size = new System.Drawing.Size(200, 19);
			// 
			// toolStripStatusLabel3
			// 
			toolStripStatusLabel3.BorderSides = ToolStripStatusLabelBorderSides.All;
			toolStripStatusLabel3.BorderStyle = Border3DStyle.SunkenOuter;
			toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			toolStripStatusLabel3.Size = new System.Drawing.Size(609, 19);
			toolStripStatusLabel3.Spring = true;
			// 
			// mConnectionStatus
			// 
			mConnectionStatus.BorderSides = ToolStripStatusLabelBorderSides.All;
			mConnectionStatus.BorderStyle = Border3DStyle.SunkenOuter;
			mConnectionStatus.Name = "mConnectionStatus";
			mConnectionStatus.RightToLeft = RightToLeft.No;
			mConnectionStatus.Size = new System.Drawing.Size(116, 19);
			mConnectionStatus.Text = "mConnectionStatus";
			// 
			// mPrintInvoiceToolStripMenuItem
			// 
			mPrintInvoiceToolStripMenuItem.Name = "mPrintInvoiceToolStripMenuItem";
			mPrintInvoiceToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			mPrintInvoiceToolStripMenuItem.Text = "&Invoice...";
			mPrintInvoiceToolStripMenuItem.Click += mPrintToolStripMenuItem_Click;
			// 
			// MainForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(940, 724);
			Controls.Add(mStatusBar);
			Controls.Add(panel1);
			Controls.Add(mMenu);
			Icon = (Icon)resources.GetObject("$this.Icon");
			MainMenuStrip = mMenu;
			Name = "MainForm";
			Text = "Order Monkey";
			Shown += MainForm_Shown;
			Click += MainForm_Click;
			Resize += MainForm_Resize;
			ResizeEnd += MainForm_ResizeEnd;
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(mCompanyLogo)).EndInit();
			mInfoGroup.ResumeLayout(false);
			mInfoGroup.PerformLayout();
			mMenu.ResumeLayout(false);
			mMenu.PerformLayout();
			mBillingGrpBox.ResumeLayout(false);
			mBillingGrpBox.PerformLayout();
			mShippingGrpBox.ResumeLayout(false);
			mShippingGrpBox.PerformLayout();
			mPaymentGroup.ResumeLayout(false);
			mPaymentGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(mFinanceDurationNumeric)).EndInit();
			panel1.ResumeLayout(false);
			mTotalsGroup.ResumeLayout(false);
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			mTabs.ResumeLayout(false);
			mCustomerTab.ResumeLayout(false);
			mCustomerTab.PerformLayout();
			mPaymentTab.ResumeLayout(false);
			mPaymentTab.PerformLayout();
			mSaleTab.ResumeLayout(false);
			mExpensesTab.ResumeLayout(false);
			mExpensesTab.PerformLayout();
			mTradeInTab.ResumeLayout(false);
			mNotesTab.ResumeLayout(false);
			mNotesTab.PerformLayout();
			mStatusBar.ResumeLayout(false);
			mStatusBar.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
