/*
 * Applies per-step settings to a WPF control tree: it translates the step's texts, then collapses
 * or disables the controls whose names appear in two string lists. Each affected control's earlier
 * visibility or enabled state is kept in two dictionaries so that RestoreUISetting can put it
 * back. ApplyUISetting calls RestoreUISetting first, so a new application undoes the previous one
 * before recording fresh state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DalteRia.Toolkit.WPF;
using System;

namespace DalteRia.Wizard.UI.Steps
{
    public class StepConfigBase
    {
        private bool? m_bStepVisible = null;
        /// <summary>
        /// Maps each control that ApplyUISetting collapsed to whether it was Visible beforehand;
        /// RestoreUISetting empties it.
        /// </summary>
        Dictionary<Control, bool> m_dictHiddenCtl = new Dictionary<Control, bool>();
        Dictionary<Control, bool> m_dictDisabledCtl = new Dictionary<Control, bool>();

        public StepConfigBase():this(null)
        {
        }

        public StepConfigBase(bool? bStepVisible)
        {
            ListOfControlToHide = new List<string>();
            ListOfControlToDisable = new List<string>();
            StepVisible = bStepVisible;
        }

        public bool? StepVisible
        {
            get
            {
                return m_bStepVisible;
            }
            set
            {
                m_bStepVisible = value;
            }
        }
        public List<string> ListOfControlToHide { get; private set; }
        public List<string> ListOfControlToDisable { get; private set; }
        public virtual string[] DefaultTranslation { get; set; }

        public void RestoreUISetting()
        {
            foreach (Control ctlToRestore in m_dictHiddenCtl.Keys)
            {
                // Only a recorded true gives Visible, so a control that was Hidden before comes
                // back Collapsed.
                ctlToRestore.Visibility = m_dictHiddenCtl[ctlToRestore] ? Visibility.Visible : Visibility.Collapsed;
            }
            foreach (Control ctlToRestore in m_dictDisabledCtl.Keys)
            {
                ctlToRestore.IsEnabled = m_dictDisabledCtl[ctlToRestore];
            }
            m_dictDisabledCtl.Clear();
            m_dictHiddenCtl.Clear();
        }
        /// <summary>
        /// Walks the logical tree depth-first, starting with ctl itself; children that are not
        /// FrameworkElements, such as plain strings, are skipped along with anything below them.
        /// </summary>
        void ExtractControls(FrameworkElement ctl, List<string> listCtlToHide, List<string> listCtlToDisable)
        {
            Control ctrl = ctl as Control;
            if (ctrl != null)
            {
                // A name found in both lists is only hidden, never disabled, because of the else
                // branch.
                if (listCtlToHide.Contains(ctrl.Name))
                {
                    m_dictHiddenCtl.Add(ctrl, ctrl.Visibility == Visibility.Visible);
                }
                else if (listCtlToDisable.Contains(ctrl.Name))
                {
                    m_dictDisabledCtl.Add(ctrl, ctrl.IsEnabled);
                }
            }
            foreach (object child in LogicalTreeHelper.GetChildren(ctl))
            {
                FrameworkElement childElt = child as FrameworkElement;
                if (childElt != null)
                {
                    ExtractControls(childElt, listCtlToHide, listCtlToDisable);
                }
            }
        }
        public virtual WpfControlTextTranslator ApplyUISetting(Control ctlStep) 
        {
            // Restoring first empties the dictionaries; applying twice to the same control would
            // otherwise make Add throw on an already recorded key.
            RestoreUISetting();      
            var translator = new WpfControlTextTranslator(DefaultTranslation);
            translator.TranslateControl(ctlStep);
            ExtractControls(ctlStep, ListOfControlToHide, ListOfControlToDisable);
            foreach (Control ctl in  m_dictDisabledCtl.Keys)
            {
                ctl.IsEnabled = false;
            }
            foreach (Control ctl in m_dictHiddenCtl.Keys)
            {
                ctl.Visibility = Visibility.Collapsed;
            }
            return translator;
        }
    }
}
