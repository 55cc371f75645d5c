/*
 * Shows a Syncfusion calendar seeded with one red event and, whenever the calendar raises its
 * inline-loaded event, replaces the inline area with a list of that day's appointment subjects. A
 * shared ViewModel field serves as the list's binding context and as scratch storage while copying
 * appointments, and each list row gets its own tap recognizer that reports the tapped subject in
 * an alert.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;
using Syncfusion.SfCalendar.XForms;

namespace CalendarInlineEventCustom
{
	public partial class CalendarInlineEventCustomPage : ContentPage
	{
        string result = "";
        /// <summary>
        /// Shared across every inline load; after each loop it holds the subject and color of the
        /// last appointment copied.
        /// </summary>
        ViewModel viewModel = new ViewModel();
		public CalendarInlineEventCustomPage ()
		{
			InitializeComponent ();

            CalendarEventCollection calendarEvent= new CalendarEventCollection();
            // Start and end are both the current moment, so the seed event has zero length.
            calendarEvent.Add(new CalendarInlineEvent() { Subject = "Go To Meeting", StartTime = System.DateTime.Now, EndTime = System.DateTime.Now, Color = Color.Red});
            calendar.DataSource = calendarEvent;

            calendar.OnInlineLoaded += delegate (object sender, InlineEventArgs args)
            {

                ListView list = new ListView();
                list.BindingContext = viewModel;
               

                var template = new DataTemplate(() =>
                {
                    var cell = new ViewCell();
                    var Subject= new Label();
                    var Tap = new TapGestureRecognizer()
                    {
                        NumberOfTapsRequired = 1
                    };
                    Tap.Tapped += Tap_Tapped;
                    Subject.GestureRecognizers.Add(Tap);
                    Subject.FontSize = 13;
                    Subject.SetBinding(Label.TextProperty, "Subject");
                    cell.View = Subject;
                    return cell;
                });

                
                ObservableCollection<ViewModel> viewModelinline = new ObservableCollection<ViewModel>();
                // Each appointment is copied into a new ViewModel, so rows do not share the
                // overwritten field.
                for (int i = 0; i < args.appointments.Count; i++)
                {
                    viewModel.Subject = args.appointments[i].Subject;
                    viewModel.ColorInline = args.appointments[i].Color;
                    viewModelinline.Add(new ViewModel(viewModel.Subject, viewModel.ColorInline));
                }
                list.ItemsSource = viewModelinline;
                list.ItemTemplate = template;
                // Assigning args.View makes the calendar show this list in place of its own inline
                // view.
                args.View = list;

            };
        }

   
        private void Tap_Tapped(object sender, EventArgs e)
        {
            var tapped = (sender as BindableObject)?.BindingContext as ViewModel;
            // The label's binding context is its row's ViewModel; if that is missing, the shared
            // field's last-copied subject is shown.
            DisplayAlert("Tapped Appointment", tapped != null ? tapped.Subject : viewModel.Subject, "OK");
        }

        void OnTapGestureRecognizerTapped(object sender, EventArgs e)
        {
            DisplayAlert("Tapped", "Appointments are tapped", "OK");
        }
    }
    public class ViewModel
    {
        private string subject;
        private Color colorInline;


        public ViewModel(string _subject, Color _colorInline)
        {
            Subject = _subject;
            ColorInline = _colorInline;
        }
        public ViewModel()
        {


        }
        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }
        public Color ColorInline
        {
            get { return colorInline; }
            set { colorInline = value; }
        }


    }

}
