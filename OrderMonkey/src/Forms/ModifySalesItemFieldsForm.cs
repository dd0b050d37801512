/*
 * Edits the sales items' custom fields in memory and writes them to the database only on Save. The
 * constructor loads the fields and stored types from the database in use, and each field object is
 * shared by mFields and mFieldsList, so edits made through SelectedField change the list that Save
 * stores. The name, type and options controls show the selected field, and mLoading stops their
 * change handlers from writing back while they are being refilled. Save checks the names, stores
 * mFields, builds the columns from the data read back, and closes with OK; Cancel closes without
 * storing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using OrderMonkey.Database;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms
{
    /// <summary>
    /// Database > Modify Sales Item Information: adds, renames, retypes and removes the custom
    /// fields of the sales items, and edits the options of a list field. Save stores them and
    /// builds their columns; the dialog then returns OK.
    /// </summary>
    public partial class ModifySalesItemFieldsForm : Form
    {
        /// <summary>
        /// The working list of fields; a field removed here must also be removed from mFieldsList,
        /// since both hold the same objects.
        /// </summary>
        private List<ItemFieldComplexInfo> mFields;
        /// <summary>
        /// The field types as the database stores them, with their ids
        /// </summary>
        private List<ItemFieldTypeInfo> mTypes;
        /// <summary>
        /// True while the controls are filled from the selected field, so their change handlers
        /// leave the field alone
        /// </summary>
        private bool mLoading;

        /// <summary>
        /// Constructor: lists the custom fields of the database in use
        /// </summary>
        public ModifySalesItemFieldsForm()
        {
            InitializeComponent();
            mFields = DatabaseManager.Instance.DBInstance.getFieldComplexData();
            mTypes = DatabaseManager.Instance.DBInstance.GetItemFieldTypes();
            // The combo holds friendly names as strings, so the type handler maps the chosen text
            // back to a type name.
            foreach (string friendlyName in ItemFieldTypeInfo.getAllTypes().Values)
            {
                mTypeCombo.Items.Add(friendlyName);
            }
            foreach (ItemFieldComplexInfo field in mFields)
            {
                mFieldsList.Items.Add(field);
            }
            if (mFieldsList.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which fills the name, type and
                // options; with no fields, setSensitivities below still disables the editors.
                mFieldsList.SelectedIndex = 0;
            }
            setSensitivities();
        }

        private ItemFieldComplexInfo SelectedField
        {
            get { return mFieldsList.SelectedItem as ItemFieldComplexInfo; }
        }

        /// <summary>
        /// The stored type of that name; a new one when the database lists none
        /// </summary>
        private ItemFieldTypeInfo getType(string typeName)
        {
            // A type is matched by TypeName; a fresh one is used when the database lists none of
            // that name.
            ItemFieldTypeInfo type = mTypes.Find(t => t.TypeName == typeName);
            if (type == null)
            {
                type = new ItemFieldTypeInfo();
                type.TypeName = typeName;
                type.FriendlyName = ItemFieldTypeInfo.getAllTypes()[typeName];
            }
            return type;
        }

        /// <summary>
        /// Options are edited only for a list field; name and type only with a field selected
        /// </summary>
        private void setSensitivities()
        {
            ItemFieldComplexInfo field = SelectedField;
            mRemoveBtn.Enabled = field != null;
            mNameTxt.Enabled = field != null;
            mTypeCombo.Enabled = field != null;
            // Only a list field can have its options edited; any other type disables that part of
            // the form.
            bool isList = field != null && field.TypeInfo.TypeName == ItemFieldTypeInfo.TYPE_LIST;
            ItemFieldOptionInfo option = mOptionsList.SelectedItem as ItemFieldOptionInfo;
            mOptionsList.Enabled = isList;
            mOptionTxt.Enabled = isList;
            mAddOptionBtn.Enabled = isList;
            mChangeOptionBtn.Enabled = isList && option != null;
            // A stored option stays, since sales items may hold it; it can be changed.
            mRemoveOptionBtn.Enabled = isList && option != null && option.ID == -1;
        }

        private void mFieldsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The assignments below raise the name and type handlers, and mLoading makes them
            // return without writing the shown values back into the field.
            if (mLoading)
            {
                return;
            }
            mLoading = true;
            ItemFieldComplexInfo field = SelectedField;
            mNameTxt.Text = field == null ? "" : field.FieldInfo.Name;
            mTypeCombo.SelectedItem = field == null ? null : getType(field.TypeInfo.TypeName).FriendlyName;
            mOptionsList.Items.Clear();
            if (field != null)
            {
                foreach (ItemFieldOptionInfo option in field.Options)
                {
                    mOptionsList.Items.Add(option);
                }
            }
            mLoading = false;
            // Called after mLoading is cleared, so the buttons reflect the newly selected field
            // and its options.
            setSensitivities();
        }

        private void mNameTxt_TextChanged(object sender, EventArgs e)
        {
            ItemFieldComplexInfo field = SelectedField;
            if (mLoading || field == null)
            {
                return;
            }
            // Writes straight into the shared field object, so mFields sees the change at once.
            field.FieldInfo.Name = mNameTxt.Text;
            // Set again so the list shows the new name.
            mLoading = true;
            int index = mFieldsList.SelectedIndex;
            // Setting the same object again redraws its text; mLoading stays true while the index
            // is restored, so the selection handler does not rewrite the text box during typing.
            mFieldsList.Items[index] = field;
            mFieldsList.SelectedIndex = index;
            mLoading = false;
        }

        private void mTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ItemFieldComplexInfo field = SelectedField;
            if (mLoading || field == null || mTypeCombo.SelectedItem == null)
            {
                return;
            }
            // Maps the friendly name back to a type name and then to the stored type, so TypeId
            // takes the database's id for it.
            field.TypeInfo = getType(ItemFieldTypeInfo.getTypeFromFriendly((string)mTypeCombo.SelectedItem));
            field.FieldInfo.TypeId = field.TypeInfo.ID;
            // Leaving the list type drops every option of the field; switching to list starts with
            // none.
            if (field.TypeInfo.TypeName != ItemFieldTypeInfo.TYPE_LIST)
            {
                field.Options.Clear();
                mOptionsList.Items.Clear();
            }
            setSensitivities();
        }

        private void mAddBtn_Click(object sender, EventArgs e)
        {
            // A new field starts as "New Field" of the string type and exists only in memory until
            // Save.
            ItemFieldComplexInfo field = new ItemFieldComplexInfo();
            field.FieldInfo.Name = "New Field";
            field.TypeInfo = getType(ItemFieldTypeInfo.TYPE_STRING);
            field.FieldInfo.TypeId = field.TypeInfo.ID;
            mFields.Add(field);
            mFieldsList.Items.Add(field);
            // Selecting it fills the controls; the name is then focused and selected, so typing
            // replaces the default.
            mFieldsList.SelectedItem = field;
            mNameTxt.Focus();
            mNameTxt.SelectAll();
        }

        private void mRemoveBtn_Click(object sender, EventArgs e)
        {
            ItemFieldComplexInfo field = SelectedField;
            if (field == null)
            {
                return;
            }
            // Button2 is the default, so pressing Enter answers No.
            DialogResult result = MessageBox.Show("Removing the field \"" + field.FieldInfo.Name +
                                                  "\" removes its values from every sales item.  Do you want to continue?",
                                                  "Remove field",
                                                  MessageBoxButtons.YesNo,
                                                  MessageBoxIcon.Warning,
                                                  MessageBoxDefaultButton.Button2);
            if (result != DialogResult.Yes)
            {
                return;
            }
            // Only the in-memory lists change here; the database loses the field only on Save.
            mFields.Remove(field);
            mFieldsList.Items.Remove(field);
            // Called directly so the controls are refilled from the selection left after removal,
            // or cleared when there is none.
            mFieldsList_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void mAddOptionBtn_Click(object sender, EventArgs e)
        {
            ItemFieldComplexInfo field = SelectedField;
            string text = mOptionTxt.Text.Trim();
            // Blank text after trimming, or text equal to an existing option, is ignored; for
            // example " Red " becomes "Red" and is dropped if "Red" exists, while "red" is added,
            // since the match is exact.
            if (field == null || text.Length == 0 || field.Options.Exists(o => o.Text == text))
            {
                return;
            }
            ItemFieldOptionInfo option = new ItemFieldOptionInfo();
            // The option takes the field's current ID, which Save stores along with it.
            option.FieldId = field.FieldInfo.ID;
            option.Text = text;
            field.Options.Add(option);
            mOptionsList.Items.Add(option);
            mOptionTxt.Text = "";
            mOptionTxt.Focus();
        }

        private void mOptionsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ItemFieldOptionInfo option = mOptionsList.SelectedItem as ItemFieldOptionInfo;
            if (option != null)
            {
                // Copies the text into the box so Change starts from the current value.
                mOptionTxt.Text = option.Text;
            }
            setSensitivities();
        }

        /// <summary>
        /// Gives the selected option the text typed for it
        /// </summary>
        private void mChangeOptionBtn_Click(object sender, EventArgs e)
        {
            ItemFieldComplexInfo field = SelectedField;
            ItemFieldOptionInfo option = mOptionsList.SelectedItem as ItemFieldOptionInfo;
            string text = mOptionTxt.Text.Trim();
            // The duplicate check includes the selected option itself, so entering its unchanged
            // text does nothing.
            if (field == null || option == null || text.Length == 0 || field.Options.Exists(o => o.Text == text))
            {
                return;
            }
            option.Text = text;
            int index = mOptionsList.SelectedIndex;
            // Setting the same object again redraws the new text, and the index is restored to
            // keep it selected.
            mOptionsList.Items[index] = option;
            mOptionsList.SelectedIndex = index;
        }

        private void mRemoveOptionBtn_Click(object sender, EventArgs e)
        {
            ItemFieldComplexInfo field = SelectedField;
            ItemFieldOptionInfo option = mOptionsList.SelectedItem as ItemFieldOptionInfo;
            if (field == null || option == null)
            {
                return;
            }
            // Removed from the field and from the view together.
            field.Options.Remove(option);
            mOptionsList.Items.Remove(option);
        }

        /// <summary>
        /// Stores the fields with their options, then builds the sales items' columns for them
        /// </summary>
        private void mSaveBtn_Click(object sender, EventArgs e)
        {
            // A name of only spaces trims to length 0 and blocks Save; duplicate names are not
            // checked.
            if (mFields.Exists(f => f.FieldInfo.Name.Trim().Length == 0))
            {
                MessageBox.Show("Every field needs a name.", "Modify Sales Item Information");
                return;
            }
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            db.setFieldComplexData(mFields);
            // The columns are built from the fields as read back after storing, not from mFields.
            db.CreateDynamicDatabase(db.getFieldComplexData());
            // Setting DialogResult lets the caller see OK once the form closes.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
