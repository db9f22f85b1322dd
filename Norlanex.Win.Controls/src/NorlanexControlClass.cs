/*
 * Moves keyboard focus between the library's controls by numeric field ids, and clears, trims or
 * enables groups of controls. A control that implements INorlanexCanFocusCtrls has its own Fid and
 * a map from Enter and the four arrow keys to a target Fid. ChangeFocusFid asks
 * FindNextFocusControl to search the form for that target and then focuses it. When the target
 * can't take focus, the search may select the tab page holding it, or follow the target's own map
 * for the same key through FindChainedFocusControl, whose per-thread visited set stops cycles. The
 * remaining helpers dispatch on the concrete control type, and the clear and enable helpers walk
 * the Controls tree recursively.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Norlanex.Win.Controls.Bases;
using Norlanex.Win.Controls.Interfaces;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// All members are static and work only on the controls passed in; the one shared state is the
    /// per-thread chain set below.
    /// </summary>
    public static class NorlanexControlClass
    {
        /// <summary>
        /// Returns the result of Control.Focus on the found control, or false when no control is
        /// found.
        /// </summary>
        public static Boolean ChangeFocusFid(Control self, Keys key)
        {
            // The search starts at self's top-level control, so a target anywhere on the same form
            // can be reached, not just a sibling of self.
            Control nextCtrl = FindNextFocusControl(self.TopLevelControl, self, key);
            Boolean cf = false;
            if (nextCtrl != null)
            {
                cf = nextCtrl.Focus();
            }
            return cf;
        }

        /// <summary>
        /// Searches owner and its nested containers for the field whose Fid equals the target that
        /// self's map gives for this key. It returns null when self does not implement
        /// INorlanexCanFocusCtrls, when the target is 0 or less, or when nothing focusable is reached.
        /// </summary>
        public static Control FindNextFocusControl(Control owner, Control self, Keys key)
        {
            Control nextCtrl = null;
            // Without the interface, self has no map, so there is no target to look for and the
            // result stays null.
            if (self is INorlanexCanFocusCtrls)
            {
                int fid = NorlanexControlClass.GetFid(self, key);
                if (fid > 0)
                {
                    // Only owner's direct children are scanned here. Containers that lack the
                    // interface are searched recursively at the bottom of the loop, while the
                    // children of a control that implements it are never searched.
                    foreach (Control c in owner.Controls)
                    {
                        if (c is INorlanexCanFocusCtrls)
                        {
                            if (((INorlanexCanFocusCtrls)c).Fid == fid)
                            {
                                // A match that can take focus right now is taken at once and ends
                                // the scan.
                                if (c.CanFocus && c.TabStop && c.Enabled && c.Visible)
                                {
                                    nextCtrl = c;
                                    break;
                                }
                                else if (c.TabStop && c.Enabled)
                                {
                                    // Here the match has TabStop and is Enabled but fails CanFocus
                                    // or Visible. It may be hidden on an unselected tab page, so
                                    // its ancestors are walked to find one.
                                    Control p = c.Parent;
                                    while (p != null)
                                    {
                                        // Only the nearest TabPage whose parent is a TabControl is
                                        // handled: it is selected, and every path out of this
                                        // branch ends the walk.
                                        if (p is TabPage)
                                        {
                                            if (p.Parent is TabControl)
                                            {
                                                ((TabControl)p.Parent).SelectedTab = (TabPage)p;

                                                // Selecting the tab can make c visible and
                                                // focusable; if it does, c is the result.
                                                if (c.CanFocus && c.TabStop && c.Enabled && c.Visible)
                                                {
                                                    nextCtrl = c;
                                                    break;
                                                }

                                                // Otherwise c is passed over in favor of the control
                                                // that c's own map names for the same key; a 0 or
                                                // negative entry ends the walk with no result.
                                                fid = NorlanexControlClass.GetFid(c, key);
                                                if (fid <= 0)
                                                {
                                                    break;
                                                }

                                                // The chained search runs from the top-level control
                                                // with c as the new source, so the next target may
                                                // sit anywhere on the form.
                                                nextCtrl = FindChainedFocusControl(self.TopLevelControl, c, key);
                                                if (nextCtrl != null)
                                                {
                                                    break;
                                                }
                                                else
                                                {
                                                    p = null;
                                                    break;
                                                }
                                            }
                                        }
                                        // If reading Parent throws, the walk ends as though the
                                        // top had been reached.
                                        try
                                        {
                                            p = p.Parent;
                                        }
                                        catch (Exception)
                                        {
                                            p = null;
                                        }
                                    }
                                    // A control found by selecting its tab, or through the chain
                                    // above, ends the scan.
                                    if (nextCtrl != null)
                                    {
                                        break;
                                    }

                                    // Reached when no tab page made c focusable, or when the chain
                                    // inside the walk found nothing. c's map is read again, and a
                                    // 0 or negative entry ends the whole scan with null.
                                    fid = NorlanexControlClass.GetFid(c, key);
                                    if (fid <= 0)
                                    {
                                        break;
                                    }

                                    // The chain from c is tried again here; when it finds a
                                    // control, that control is the result.
                                    nextCtrl = FindChainedFocusControl(self.TopLevelControl, c, key);
                                    if (nextCtrl != null)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        // From here fid holds c's map target instead of self's, so
                                        // the remaining siblings in owner are matched against that
                                        // value.
                                        continue;
                                    }
                                }
                                // Reached when the match has TabStop off or is disabled. Focus
                                // moves past it along its own map for this key, as in the branch
                                // above but without the tab-page walk. For example, if self maps
                                // Down to 5 and field 5 is disabled with Down mapped to 6, the
                                // chained search looks for field 6 from the top-level control.
                                fid = NorlanexControlClass.GetFid(c, key);
                                if (fid <= 0)
                                {
                                    break;
                                }

                                nextCtrl = FindChainedFocusControl(self.TopLevelControl, c, key);
                                if (nextCtrl != null)
                                {
                                    break;
                                }
                                // As above, fid now holds c's target for the siblings that are
                                // still to be scanned.
                                continue;
                            }
                            // c implements the interface but carries a different Fid, so both c
                            // and its children are passed over.
                            continue;
                        }

                        // Containers without the interface are searched with the same self, so the
                        // nested call reads fid from self's map again and ignores any value
                        // changed in this loop.
                        if (c.HasChildren)
                        {
                            nextCtrl = FindNextFocusControl(c, self, key);
                            if (nextCtrl != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return nextCtrl;
        }

        /// <summary>
        /// Holds the controls whose map is being followed at this moment on the current thread.
        /// ThreadStatic gives each thread its own set, which starts null on each thread, so the set
        /// is created when first used below.
        /// </summary>
        [ThreadStatic]
        private static HashSet<Control> chainVisited;

        /// <summary>
        /// Follows c's own map by running FindNextFocusControl with c as the source, and returns
        /// null instead of looping when c is already part of the current chain.
        /// </summary>
        private static Control FindChainedFocusControl(Control top, Control c, Keys key)
        {
            if (chainVisited == null)
            {
                chainVisited = new HashSet<Control>();
            }
            // Add returns false when c is already in the chain. For example, if field 2 is
            // disabled and maps Down to 3, and field 3 is disabled and maps Down to 2, the search
            // reaches 2, then 3, then 2 again, and that inner call returns null.
            if (!chainVisited.Add(c))
            {
                return null;
            }
            try
            {
                // This call can come back here through the branches that pass over a matched
                // control, so chains nest as deeply as the maps lead.
                return FindNextFocusControl(top, c, key);
            }
            finally
            {
                // Removing c on the way out, even when the search throws, keeps only the active
                // chain in the set, so a later, separate search can follow c again.
                chainVisited.Remove(c);
            }
        }

        /// <summary>
        /// Returns the target Fid that control's map holds for key. It returns 0 for keys other
        /// than Enter and the four arrows, and for controls without INorlanexCanFocusCtrls. Callers
        /// treat 0 or less as "no target".
        /// </summary>
        public static int GetFid(Control control, Keys key)
        {
            int fid = 0;
            if (control is INorlanexCanFocusCtrls)
            {
                // The switch compares the whole Keys value, so a key combined with a modifier,
                // such as Shift+Down, falls to default and yields 0.
                switch (key)
                {
                    // Keys.Return has the same value as Keys.Enter, so either name selects the Cr
                    // entry.
                    case Keys.Return:
                        fid = ((INorlanexCanFocusCtrls)control).FidFocusMaps.Cr;
                        break;
                    case Keys.Up:
                        fid = ((INorlanexCanFocusCtrls)control).FidFocusMaps.Up;
                        break;
                    case Keys.Down:
                        fid = ((INorlanexCanFocusCtrls)control).FidFocusMaps.Down;
                        break;
                    case Keys.Left:
                        fid = ((INorlanexCanFocusCtrls)control).FidFocusMaps.Left;
                        break;
                    case Keys.Right:
                        fid = ((INorlanexCanFocusCtrls)control).FidFocusMaps.Right;
                        break;
                    default:
                        break;
                }
            }
            return fid;
        }

        /// <summary>
        /// The control's own Fid, or 0 when it does not implement INorlanexCanFocusCtrls.
        /// </summary>
        public static int GetFid(Control control)
        {
            int fid = 0;
            if (control is INorlanexCanFocusCtrls)
            {
                fid = ((INorlanexCanFocusCtrls)control).Fid;
            }
            return fid;
        }

        /// <summary>
        /// Removes trailing white space from the text of a NorlanexTextBox or of an editable
        /// NorlanexComboBox; any other sender is left unchanged.
        /// </summary>
        public static void TrimEnd(Object sender)
        {
            if (sender is NorlanexTextBox)
            {
                ((NorlanexTextBox)sender).Text = ((NorlanexTextBox)sender).Text.TrimEnd();
            }
            if (sender is NorlanexComboBox)
            {
                // In DropDownList style the text comes from the selected item rather than from
                // typing, so it is not rewritten.
                if (((NorlanexComboBox)sender).DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    ((NorlanexComboBox)sender).Text = ((NorlanexComboBox)sender).Text.TrimEnd();
                }
            }
        }

        /// <summary>
        /// Clears every recognized input control below hParent at any depth; controls of other
        /// types are left unchanged, but their children are still visited.
        /// </summary>
        public static void ClearNorlanexContolsText(Control hParent)
        {
            foreach (Control c in hParent.Controls)
            {
                // Children are cleared before the control itself is tested, so a container that is
                // also a recognized type is cleared after its contents.
                if (c.HasChildren)
                {
                    ClearNorlanexContolsText(c);
                }

                // The first matching type test wins, so each control is cleared once. Specific
                // types are tested before the NorlanexBaseTextBox and NorlanexBaseMaskedTextBox fallbacks.
                if (c is NorlanexBaseComboBox)
                {
                    (c as NorlanexBaseComboBox).SelectedIndex = -1;
                    (c as NorlanexBaseComboBox).Text = String.Empty;
                }
                else if (c is NorlanexDateTextBox)
                {
                    (c as NorlanexDateTextBox).Clear();
                }
                else if (c is NorlanexDateMaskedTextBox)
                {
                    (c as NorlanexDateMaskedTextBox).Clear();
                }
                else if (c is NorlanexTimeTextBox)
                {
                    (c as NorlanexTimeTextBox).Clear();
                }
                else if (c is NorlanexZipCodeTextBox)
                {
                    (c as NorlanexZipCodeTextBox).Clear();
                }
                else if (c is NorlanexTelNoTextBox)
                {
                    (c as NorlanexTelNoTextBox).Clear();
                }
                else if (c is NorlanexNumericTextBox)
                {
                    (c as NorlanexNumericTextBox).Clear();
                }
                else if (c is NorlanexBaseTextBox)
                {
                    (c as NorlanexBaseTextBox).Clear();
                }
                else if (c is NorlanexBaseMaskedTextBox)
                {
                    (c as NorlanexBaseMaskedTextBox).Clear();
                }
            }
        }

        /// <summary>
        /// Enables every recognized control below hParent, with no exclusions.
        /// </summary>
        public static void SetNorlanexControlsEnable(Control hParent)
        {
            NorlanexControlClass.SetNorlanexControlsEnable(hParent, true, null);
        }
        /// <summary>
        /// Disables every recognized control below hParent, with no exclusions.
        /// </summary>
        public static void SetNorlanexControlsDisable(Control hParent)
        {
            NorlanexControlClass.SetNorlanexControlsEnable(hParent, false, null);
        }
        /// <summary>
        /// Sets Enabled to the given value on every recognized control below hParent, with no
        /// exclusions.
        /// </summary>
        public static void SetNorlanexControlsEnable(Control hParent, bool enable)
        {
            NorlanexControlClass.SetNorlanexControlsEnable(hParent, enable, null);
        }
        /// <summary>
        /// Sets Enabled on each recognized control type below hParent, skipping any control listed
        /// in exclusionObject; a null array means that no control is skipped.
        /// </summary>
        public static void SetNorlanexControlsEnable(Control hParent, bool enable, Control[] exclusionObject)
        {
            foreach (Control c in hParent.Controls)
            {
                // Children of NorlanexFunctionKeys are never visited, so the function-key bar's own
                // buttons keep their state. Other containers are recursed into before their own
                // type is checked.
                if (c.HasChildren && !(c is NorlanexFunctionKeys))
                {
                    // Exclusion applies to a control alone: the children of an excluded container
                    // are still visited and changed.
                    NorlanexControlClass.SetNorlanexControlsEnable(c, enable, exclusionObject);
                }

                // The first matching type test wins, and each branch makes the same check:
                // Array.IndexOf returns -1 when c is not in exclusionObject, and only then is
                // Enabled set.
                if (c is NorlanexBaseTextBox)
                {
                    if (exclusionObject == null)
                    {
                        (c as NorlanexBaseTextBox).Enabled = enable;
                    }
                    else if (Array.IndexOf(exclusionObject, c) == -1)
                    {
                        (c as NorlanexBaseTextBox).Enabled = enable;
                    }
                }
                else if (c is NorlanexBaseButton)
                {
                    if (exclusionObject == null)
                    {
                        (c as NorlanexBaseButton).Enabled = enable;
                    }
                    else if (Array.IndexOf(exclusionObject, c) == -1)
                    {
                        (c as NorlanexBaseButton).Enabled = enable;
                    }
                }
                else if (c is NorlanexBaseCheckBox)
                {
                    if (exclusionObject == null)
                    {
                        (c as NorlanexBaseCheckBox).Enabled = enable;
                    }
                    else if (Array.IndexOf(exclusionObject, c) == -1)
                    {
                        (c as NorlanexBaseCheckBox).Enabled = enable;
                    }
                }
                else if (c is NorlanexBaseComboBox)
                {
                    if (exclusionObject == null)
                    {
                        (c as NorlanexBaseComboBox).Enabled = enable;
                    }
                    else if (Array.IndexOf(exclusionObject, c) == -1)
                    {
                        (c as NorlanexBaseComboBox).Enabled = enable;
                    }
                }
                else if (c is NorlanexBaseComboBoxTreeView)
                {
                    if (exclusionObject == null)
                    {
                        (c as NorlanexBaseComboBoxTreeView).Enabled = enable;
                    }
                    else if (Array.IndexOf(exclusionObject, c) == -1)
                    {
                        (c as NorlanexBaseComboBoxTreeView).Enabled = enable;
                    }
                }
                else if (c is NorlanexBaseRadioButton)
                {
                    if (exclusionObject == null)
                    {
                        (c as NorlanexBaseRadioButton).Enabled = enable;
                    }
                    else if (Array.IndexOf(exclusionObject, c) == -1)
                    {
                        (c as NorlanexBaseRadioButton).Enabled = enable;
                    }
                }
                else if (c is NorlanexDateTextBox)
                {
                    if (exclusionObject == null)
                    {
                        (c as NorlanexDateTextBox).Enabled = enable;
                    }
                    else if (Array.IndexOf(exclusionObject, c) == -1)
                    {
                        (c as NorlanexDateTextBox).Enabled = enable;
                    }
                }
                else if (c is NorlanexDateMaskedTextBox)
                {
                    if (exclusionObject == null)
                    {
                        (c as NorlanexDateMaskedTextBox).Enabled = enable;
                    }
                    else if (Array.IndexOf(exclusionObject, c) == -1)
                    {
                        (c as NorlanexDateMaskedTextBox).Enabled = enable;
                    }
                }
                else if (c is NorlanexTimeTextBox)
                {
                    if (exclusionObject == null)
                    {
                        (c as NorlanexTimeTextBox).Enabled = enable;
                    }
                    else if (Array.IndexOf(exclusionObject, c) == -1)
                    {
                        (c as NorlanexTimeTextBox).Enabled = enable;
                    }
                }
                else if (c is NorlanexZipCodeTextBox)
                {
                    if (exclusionObject == null)
                    {
                        (c as NorlanexZipCodeTextBox).Enabled = enable;
                    }
                    else if (Array.IndexOf(exclusionObject, c) == -1)
                    {
                        (c as NorlanexZipCodeTextBox).Enabled = enable;
                    }
                }
                else if (c is NorlanexNumericTextBox)
                {
                    if (exclusionObject == null)
                    {
                        (c as NorlanexNumericTextBox).Enabled = enable;
                    }
                    else if (Array.IndexOf(exclusionObject, c) == -1)
                    {
                        (c as NorlanexNumericTextBox).Enabled = enable;
                    }
                }
                else if (c is NorlanexBaseMaskedTextBox)
                {
                    if (exclusionObject == null)
                    {
                        (c as NorlanexBaseMaskedTextBox).Enabled = enable;
                    }
                    else if (Array.IndexOf(exclusionObject, c) == -1)
                    {
                        (c as NorlanexBaseMaskedTextBox).Enabled = enable;
                    }
                }
            }
        }
    }
}
