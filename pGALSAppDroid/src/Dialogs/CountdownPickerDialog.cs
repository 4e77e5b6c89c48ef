using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Java.Lang.Reflect;
using System;
using System.Collections.Generic;
using System.Linq;

namespace pGALS.App.Droid.Dialogs
{
    /// <summary>
    /// A 24-hour time picker whose hour wheel is relabelled to count minutes from 0 to 60.
    /// </summary>
    public class CountdownPickerDialog : TimePickerDialog
    {
        private TimePicker _timePicker;
        private IOnTimeSetListener _callback;
        private int _initialMinutes;

        public CountdownPickerDialog(Context context, IOnTimeSetListener callBack, int hourOfDay, int minute) : base (context, callBack, hourOfDay, minute, true)
        {
            _callback = callBack;
            // Kept so the hour wheel can be preset once the view is attached.
            _initialMinutes = minute;
            SetTitle("Set Duration");
        }

        public override void OnClick(IDialogInterface dialog, int which)
        {
            // _timePicker is only set once the dialog is attached to a window; until then, and for
            // Cancel, only the base dialog handles the click.
            if (which == (int)DialogButtonType.Positive && _callback != null && _timePicker != null)
            {
                _timePicker.ClearFocus();
                // Focus is cleared first so a value still being typed into a wheel is committed;
                // the hour slot carries the minutes. The base dialog would call the listener again.
                _callback.OnTimeSet(_timePicker, _timePicker.Hour, _timePicker.Minute);
                return;
            }

            base.OnClick(dialog, which);
        }

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            try
            {
                // Views are found through the platform's internal id class by reflection; if any
                // step throws, the remaining changes are skipped.
                Java.Lang.Class systemClass = Java.Lang.Class.ForName("com.android.internal.R$id");
                Field timePickerField = systemClass.GetField("timePicker");
                _timePicker = FindViewById<TimePicker>(timePickerField.GetInt(null));

                Field hourField = systemClass.GetField("hour");

                var maxValue = 60;

                var hourNumberPicker = _timePicker.FindViewById<NumberPicker>(hourField.GetInt(null));

                hourNumberPicker.MinValue = 0;
                hourNumberPicker.MaxValue = maxValue;

                var minutes = new List<string>();
                // The bound is inclusive, giving 61 labels, one for each value from 0 to 60.
                for (int i = 0; i <= maxValue; i++)
                {
                    minutes.Add(i.ToString());
                }

                hourNumberPicker.SetDisplayedValues(minutes.ToArray());
                hourNumberPicker.Value = _initialMinutes;
            }
            catch (Exception)
            {
            }
        }
    }
}
