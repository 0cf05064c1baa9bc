/*
 * Runs a handler when any of a set of IControl targets raises ValueChanged, and replaces WinForms
 * data bindings on a control. The handler runs once when bound, then on later changes that pass
 * the enabled and focus checks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class Binder
    {
        public IControl[] Targets => targets;
        public bool ActOnFocused;
        private IControl[] targets;
        private ValueChangedEventHandler action;
        private Binder()
        {
            ActOnFocused = true;
        }
        /// <summary>
        /// Removing the handler before adding it keeps a target that is bound again from firing
        /// twice; the last call runs the action once with null sender and args.
        /// </summary>
        private void Bind(ValueChangedEventHandler a, bool b, params IControl[] targets)
        {
            this.targets = targets;
            this.action = a;
            foreach (var target in this.targets)
            {
                target.ValueChanged -= OnValueChanged;
                target.ValueChanged += OnValueChanged;
            }
            action(null, null);
        }
        private void OnValueChanged(object a, ValueChangedArgs b)
        {
            var control = a as Control;
            if (action == null || !control.Enabled) return;
            // When ActOnFocused is true, which is the default, changes on a control without focus
            // are ignored.
            if (ActOnFocused && !control.ContainsFocus) return;
            action(a, b);
        }
        public static Binder Bind(ValueChangedEventHandler action, bool act, params IControl[] targets) 
        {
            var binder = new Binder();
            binder.Bind(action, act, targets);
            return binder;
        }
        public static Binder Bind(ValueChangedEventHandler action, params IControl[] targets) => Bind(action, true, targets);
        public static void Bind(Control source, string property, object target, string targetProperty)
        {
            // An existing binding for the same property is removed first, because WinForms rejects
            // a second binding on one property.
            var p = source.DataBindings.Cast<Binding>().SingleOrDefault(x => x.PropertyName == property);
            if (p != null) source.DataBindings.Remove(p);
            // Formatting is on, and the target is updated each time the control property changes.
            source.DataBindings.Add(property, target, targetProperty, true, DataSourceUpdateMode.OnPropertyChanged);
        }
        public static void Bind(Control source, string property, object target) => Bind(source, property, target, "Value");
    }
}
