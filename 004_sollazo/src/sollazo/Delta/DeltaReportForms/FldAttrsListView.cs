/*
 * Shows the attributes stored in one field of the current line as a two-column name/value list,
 * and keeps the list in step with edits. OnHandleCreated subscribes to the application's FldChange
 * event and fills the list at once, and OnHandleDestroyed unsubscribes, so the handler is attached
 * only while a window handle exists. OnFldChange refills the list only when the event is about
 * this control's field. FillAttributes finds the field definition from FieldFullName, reads that
 * field on the active rowset's current line, and turns the text into rows.
 */
using System;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;

namespace sollazo.Delta.DeltaReportForms
{
    /// <summary>
    /// A list view bound to an attributes field (ATTRSVAL: "NAME=VALUE;NAME=VALUE"): one line per
    /// attribute, its name and its value, read from the current line of the field's active
    /// rowset when the control is created and each time the field's value changes.
    /// </summary>
    public class FldAttrsListView : ListView, DalteRia.Toolkit.FldControlUtil.IFldControl
    {
        /// <summary>
        /// The instance that received the subscription, kept so the unsubscription runs on that
        /// same instance; null while no handle exists.
        /// </summary>
        private DalteRia.Application m_appAttached;

        public FldAttrsListView()
        {
            this.FieldFullName = new FldFullName();
            this.Columns.Add("Name", 120);
            this.Columns.Add("Value", 120);
            this.FullRowSelect = true;
        }

        public FldFullName FieldFullName { get; set; }

        public DalteRia.Application Application
        {
            // Before a handle exists this falls back to asking for the current application, so
            // GetFieldDef can work at any time; the result may still be null.
            get { return m_appAttached ?? DalteRia.Application.GetApplication(); }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Pairing this with OnHandleDestroyed means a recreated handle unsubscribes and
            // subscribes again, so the handler is never attached twice.
            m_appAttached = DalteRia.Application.GetApplication();
            if (m_appAttached != null)
                m_appAttached.FldChange += this.OnFldChange;
            this.FillAttributes();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (m_appAttached != null)
                m_appAttached.FldChange -= this.OnFldChange;
            m_appAttached = null;
            base.OnHandleDestroyed(e);
        }

        private void OnFldChange(object sender, FieldGenEventArgs e)
        {
            // The null check stops a null event field from matching a null definition when
            // FieldFullName names no known field.
            if (e.FldEvent == FldEvent.FLDEV_AFTERUPDATE && e.FieldDef != null && e.FieldDef == this.GetFieldDef())
                this.FillAttributes();
        }

        private FieldDef GetFieldDef()
        {
            return this.Application == null ? null : this.Application.FieldDef(this.FieldFullName.RowsetName, this.FieldFullName.FieldName);
        }

        private void FillAttributes()
        {
            FieldDef fd = this.GetFieldDef();
            Rowset rs = fd == null ? null : fd.RowsetDef.ActiveRowset;
            // Clearing first leaves the list empty when there is no application, field, rowset or
            // valid current line.
            this.Items.Clear();
            // A negative line, or one at or past LineCount, leaves the list empty.
            if (rs == null || rs.CurrentLine < 0 || rs.CurrentLine >= rs.LineCount)
                return;
            string strValue = rs.Fields[fd.Name].GetValue(rs.CurrentLine) ?? string.Empty;
            // Example: "A=1;;B = 2\nC" gives the pieces "A=1", "B = 2" and "C", shown as (A, 1),
            // (B, 2) and (C, empty); the split is at the first '=', so "K=a=b" gives (K, a=b).
            foreach (string strItem in strValue.Split(new[] { ';', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = strItem.IndexOf('=');
                this.Items.Add(new ListViewItem(i < 0 ? new[] { strItem.Trim(), string.Empty }
                    : new[] { strItem.Substring(0, i).Trim(), strItem.Substring(i + 1).Trim() }));
            }
        }
    }
}
