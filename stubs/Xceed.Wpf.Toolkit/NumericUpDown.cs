// Stand-in for the Xceed WPF Toolkit's numeric up/down controls (Xceed.Wpf.Toolkit.IntegerUpDown, DecimalUpDown):
// a text box holding a number between Minimum and Maximum; the Up/Down keys and the mouse wheel step it by one,
// typed text is read back into Value when it parses. Only what the program's XAML uses.

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// Unlike Xceed's controls, which have spinner buttons, this stub is a plain TextBox with no
    /// buttons, so only the arrow keys and the mouse wheel change the value.
    /// </summary>
    public abstract class NumericUpDown<T> : TextBox
        where T : struct, IComparable<T>
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(T?), typeof(NumericUpDown<T>),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged, CoerceValue));

        /// <summary>
        /// Minimum here defaults to null, meaning no lower bound, where Xceed's IntegerUpDown and
        /// DecimalUpDown start at the type's MinValue.
        /// </summary>
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
            "Minimum", typeof(T?), typeof(NumericUpDown<T>), new PropertyMetadata(null, OnLimitChanged));

        /// <summary>
        /// Maximum defaults to null here, where Xceed starts it at the type's MaxValue.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
            "Maximum", typeof(T?), typeof(NumericUpDown<T>), new PropertyMetadata(null, OnLimitChanged));

        private bool _updatingText;

        public T? Value
        {
            get { return (T?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public T? Minimum
        {
            get { return (T?)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public T? Maximum
        {
            get { return (T?)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        /// <summary>
        /// The step is fixed at one in this stub; Xceed steps by its Increment property, which can
        /// be set and defaults to one.
        /// </summary>
        protected abstract T One { get; }

        protected abstract T Add(T a, T b, int sign);

        protected abstract bool TryParse(string text, CultureInfo culture, out T value);

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (_updatingText)
            {
                return;
            }
            T parsed;
            if (string.IsNullOrWhiteSpace(Text))
            {
                Value = null;
            }
            else if (TryParse(Text, CultureInfo.CurrentCulture, out parsed))
            {
                Value = parsed;
            }
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            ShowValue();
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Key == Key.Up || e.Key == Key.Down)
            {
                Step(e.Key == Key.Up ? 1 : -1);
                e.Handled = true;
            }
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            if (IsKeyboardFocusWithin && !IsReadOnly)
            {
                Step(e.Delta > 0 ? 1 : -1);
                e.Handled = true;
            }
        }

        private void Step(int sign)
        {
            if (IsReadOnly)
            {
                return;
            }
            var start = Value ?? Minimum ?? default(T);
            Value = Add(start, One, sign);
            ShowValue();
        }

        private void ShowValue()
        {
            _updatingText = true;
            try
            {
                Text = Value.HasValue ? string.Format(CultureInfo.CurrentCulture, "{0}", Value.Value) : string.Empty;
            }
            finally
            {
                _updatingText = false;
            }
        }

        private static object CoerceValue(DependencyObject d, object baseValue)
        {
            var control = (NumericUpDown<T>)d;
            var value = (T?)baseValue;
            if (!value.HasValue)
            {
                return baseValue;
            }
            if (control.Minimum.HasValue && value.Value.CompareTo(control.Minimum.Value) < 0)
            {
                return control.Minimum;
            }
            if (control.Maximum.HasValue && value.Value.CompareTo(control.Maximum.Value) > 0)
            {
                return control.Maximum;
            }
            return baseValue;
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (NumericUpDown<T>)d;
            if (!control.IsKeyboardFocusWithin)
            {
                control.ShowValue();
            }
        }

        private static void OnLimitChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.CoerceValue(ValueProperty);
        }
    }

    public class IntegerUpDown : NumericUpDown<int>
    {
        protected override int One
        {
            get { return 1; }
        }

        protected override int Add(int a, int b, int sign)
        {
            return a + sign * b;
        }

        protected override bool TryParse(string text, CultureInfo culture, out int value)
        {
            return int.TryParse(text, NumberStyles.Integer, culture, out value);
        }
    }

    public class DecimalUpDown : NumericUpDown<decimal>
    {
        protected override decimal One
        {
            get { return 1m; }
        }

        protected override decimal Add(decimal a, decimal b, int sign)
        {
            return a + sign * b;
        }

        protected override bool TryParse(string text, CultureInfo culture, out decimal value)
        {
            return decimal.TryParse(text, NumberStyles.Number, culture, out value);
        }
    }
}
