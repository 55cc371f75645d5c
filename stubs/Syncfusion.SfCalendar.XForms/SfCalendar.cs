// Stand-in for the third-party calendar control, which needs a paid licence and can't be had here:
// only what the page uses. OpenInline(day) does what a user's tap on a day does.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.SfCalendar.XForms
{
	public class CalendarInlineEvent
	{
		public string Subject { get; set; }
		public DateTime StartTime { get; set; }
		public DateTime EndTime { get; set; }
		public Color Color { get; set; }
	}

	public class CalendarEventCollection : List<CalendarInlineEvent>
	{
	}

	public class InlineEventArgs : EventArgs
	{
		public List<CalendarInlineEvent> appointments { get; set; }
		public View View { get; set; }
	}

	public class SfCalendar : ContentView
	{
		public CalendarEventCollection DataSource { get; set; }

		public event EventHandler<InlineEventArgs> OnInlineLoaded;

		public void OpenInline(DateTime day)
		{
			var args = new InlineEventArgs
			{
				appointments = DataSource.Where(e => e.StartTime.Date <= day.Date && day.Date <= e.EndTime.Date).ToList()
			};
			OnInlineLoaded?.Invoke(this, args);
			Content = args.View;
		}
	}
}
