/*
 * Turns an array of setting entities into combo box entries by grouping them on their runtime
 * type. When more than one type is present, it first adds an entry holding every object, then one
 * entry per type. For example, two entities of type A and one of type B give "All (3)", then the A
 * display with "(2)", then the B display with "(1)".
 */
using NorreLia.Application.Setting;
using System.Collections.Generic;
using System;
using System.Linq;

namespace NorreLia.UserInterface.Properties
{
    class SettingComboBoxDataSource : List<SettingComboBoxItem>
    {
        public SettingComboBoxDataSource(ISettingEntity[] objects)
        {
            // The query is lazy, so Count() and the foreach below each regroup the array. An empty
            // array yields no groups and no entries.
            var ls = objects.GroupBy(o => o.GetType()).Select(g => new {Values= g.ToArray()});
            if (ls.Count() > 1)
                Add(new SettingComboBoxItem(objects));
            foreach (var item in ls)
                Add(new SettingComboBoxItem(item.Values));
        }
    }
    class SettingComboBoxItem : List<ISettingEntity>
    {
        public SettingComboBoxItem(ISettingEntity[] values)
        {
            AddRange(values);
        }
        public string Display 
        {
            get
            { 
                // Uses the first item's own Display only when every item shares its runtime type;
                // otherwise it shows "All". Either way it appends the item count.
                return (this.All(i=>i.GetType()==this[0].GetType())? this[0].Display:"All")+
                    " ("+this.Count.ToString()+")";
            }
        }
        public ISettingEntity[] Value
        {
            get
            { return this.ToArray(); }
        }
    }
}
