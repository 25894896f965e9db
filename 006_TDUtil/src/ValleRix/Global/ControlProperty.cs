/*
 * Saves and restores the state of a WinForms form and its controls as name/value pairs. A
 * type-to-accessor table decides which property is read for each control type. The Get overloads
 * walk the control tree recursively and return one Property per matched control, plus one for the
 * form itself. The Set overloads walk the same tree and write back values whose Name matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ValleRix.FormLogic;
using TDUtil.Global;

namespace ValleRix.Global
{
    public class ControlProperty
    {
        /// <summary>
        /// Builds a new table on every call, mapping each exact control type to the property that
        /// represents its state. For example, a ComboBox maps to SelectedIndex, so an empty
        /// selection is stored as -1.
        /// </summary>
        public static Dictionary<Type, GetSet> GetTypeList()
        {
            var typeList = new Dictionary<Type, GetSet>()
            {
                {
                    typeof(TextBox),
                    new GetSet
                    {
                        GetValue = p => ((TextBox)p).Text,
                        SetValue = (p, v) => { ((TextBox)p).Text = v; }
                    }
                },
                {
                    typeof(RadioButton),
                    new GetSet
                    {
                        GetValue = p => ((RadioButton)p).Checked,
                        SetValue = (p, v) => { ((RadioButton)p).Checked = v; }
                    }
                },
                {
                    typeof(ComboBox),
                    new GetSet
                    {
                        GetValue = p => ((ComboBox)p).SelectedIndex,
                        SetValue = (p, v) => { ((ComboBox)p).SelectedIndex = (int)v; }
                    }
                },
                {
                    typeof(DateTimePicker),
                    new GetSet
                    {
                        GetValue = p => ((DateTimePicker)p).Value,
                        SetValue = (p, v) => { ((DateTimePicker)p).Value = (DateTime)v; }
                    }
                },
                {
                    typeof(CheckBox),
                    new GetSet
                    {
                        GetValue = p => ((CheckBox)p).Checked,
                        SetValue = (p, v) => { ((CheckBox)p).Checked = v; }
                    }
                },
                {
                    typeof(ListBox),
                    new GetSet
                    {
                        GetValue = p => ((ListBox)p).SelectedIndex,
                        SetValue = (p, v) => { ((ListBox)p).SelectedIndex = (int)v; }
                    }
                },
                {
                    typeof(TrackBar),
                    new GetSet
                    {
                        GetValue = p => ((TrackBar)p).Value,
                        SetValue = (p, v) => { ((TrackBar)p).Value = (int)v; }
                    }
                },
                {
                    typeof(VScrollBar),
                    new GetSet
                    {
                        GetValue = p => ((VScrollBar)p).Value,
                        SetValue = (p, v) => { ((VScrollBar)p).Value = (int)v; }
                    }
                },
                {
                    typeof(FormBasicEventHandler),
                    new GetSet
                    {
                        GetValue = p => ((FormBasicEventHandler)p).Location,
                        SetValue = (p, v) => { ((FormBasicEventHandler)p).Location = (Point)v; }
                    }
                },
                {
                    typeof(SplitContainer),
                    new GetSet
                    {
                        GetValue = p => ((SplitContainer)p).SplitterDistance,
                        SetValue = (p, v) => { ((SplitContainer)p).SplitterDistance = (int)v; }
                    }
                },
            };

            return typeList;
        }

        /// <summary>
        /// A smaller table that saves only the form's Location and splitter positions. It has a
        /// Form key, so the base-type walk in Get(Form) and Set(Form) matches any form.
        /// </summary>
        public static Dictionary<Type, GetSet> GetTypeListForm()
        {
            var typeListForm = new Dictionary<Type, GetSet>()
            {
            {
                typeof(Form),
                new GetSet
                {
                    GetValue = p => ((Form)p).Location,
                    SetValue = (p, v) => { ((Form)p).Location = v; }
                }
            },
            {
                typeof(SplitContainer),
                new GetSet
                {
                    GetValue = p => ((SplitContainer)p).SplitterDistance,
                    SetValue = (p, v) => { ((SplitContainer)p).SplitterDistance = v; }
                }
            },
            };

            return typeListForm;
        }

        /// <summary>
        /// Returns the control entries first and the form's own entry last. With GetTypeList there
        /// is no Form key, so a form not deriving from FormBasicEventHandler walks up to Form,
        /// fails the check below, and gets no entry.
        /// </summary>
        public static Property[] Get(Form froms, Dictionary<Type, GetSet> dic)
        {
            var propertyList = new List<Property>();
            propertyList = Get(froms.Controls, dic);
            // The form is looked up by its own type, then by its base types up to Form, so an
            // application form (always a subclass) matches FormBasicEventHandler or Form.
            Type formType = froms.GetType();
            while (!dic.ContainsKey(formType) && formType != typeof(Form)) formType = formType.BaseType;
            if (dic.ContainsKey(formType) )
            {
                propertyList.Add(new Property() { Name = froms.Name, Value = dic[formType].GetValue(froms) });
            }

            return propertyList.ToArray();
        }

        /// <summary>
        /// Matches on the exact runtime type only, so a subclass of a listed control type is
        /// skipped. A control's children are recorded before the control itself.
        /// </summary>
        public static List<Property> Get(Control.ControlCollection coll, Dictionary<Type, GetSet> dic)
        {
            var propertyList = new List<Property>();

            foreach (var ctrl in coll)
            {
                // Containers such as a SplitContainer are searched for children and can also be
                // recorded themselves if their type is in the table.
                if (((Control)ctrl).Controls.Count > 0)
                {
                    var result = Get(((Control)ctrl).Controls, dic);
                    propertyList.AddRange(result);
                }
                if (dic.ContainsKey(((Control)ctrl).GetType()))
                {
                    // Entries are keyed only by Name, so two nested controls with the same name
                    // produce two entries with that name.
                    propertyList.Add(new Property() { Name = ((Control)ctrl).Name, Value = dic[ctrl.GetType()].GetValue(ctrl) });
                }
                
            }
            return propertyList;
            }

        /// <summary>
        /// Restores the form's own value first and then its controls. This is the reverse of the
        /// order Get records them in.
        /// </summary>
        public static void Set(Form froms, Property[] val, Dictionary<Type, GetSet> dic)
        {
            Type formType = froms.GetType();
            while (!dic.ContainsKey(formType) && formType != typeof(Form)) formType = formType.BaseType;
            if (dic.ContainsKey(formType))
            {
                // When several entries share a name, only the first is applied.
                var props = val.Where(p => p.Name == froms.Name);
                if (props.Any())
                {
                    dic[formType].SetValue(froms, props.First().Value);
                }
            }

            // Controls with no matching entry keep their current value.
            Set(froms.Controls, val, dic);

        }

        public static void Set(Control.ControlCollection coll, Property[] val, Dictionary<Type, GetSet> dic)
        {
            foreach (var ctrl in coll)
            {
                if (((Control)ctrl).Controls.Count > 0)
                {
                    Set(((Control)ctrl).Controls, val, dic);
                }
                // Exact-type lookup again, mirroring Get, so only types that were saved can be
                // restored.
                if (dic.ContainsKey(((Control)ctrl).GetType()))
                {
                    var props = val.Where(p => p.Name == ((Control)ctrl).Name);
                    // 値がないものはスキップ
                    if (props.Any())
                    {
                        // WinForms setters throw if the stored value falls outside the control's
                        // current range, for example a TrackBar value outside Minimum to Maximum,
                        // or a ComboBox index beyond its items.
                        dic[ctrl.GetType()].SetValue(ctrl, props.First().Value);
                    }
                }
            }
        }
    }
}
