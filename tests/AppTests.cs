/*
 * Drives the calendar page through the console host: each test starts a fresh App, adds two events
 * to the calendar's data source, opens a day inline and reads or taps the rows of the list the
 * page builds, with page alerts gathered in order for comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.SfCalendar.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace CalendarInlineEventCustom
{
	public class AppTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so every test gets its own App and alert list.
		/// </summary>
		readonly App app = Host.Start();
		readonly List<string> alerts = new List<string>();
		SfCalendar Calendar => app.MainPage.FindByName<SfCalendar>("calendar");
		/// <summary>
		/// Valid only after OpenInline, when the calendar's Content is the ListView the page built.
		/// </summary>
		Label[] Rows => ((ListView)Calendar.Content).TemplatedItems.Select(cell => (Label)((ViewCell)cell).View).ToArray();

		public AppTests()
		{
			MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => alerts.Add(alert.Title + ": " + alert.Message));
			Calendar.DataSource.Add(new CalendarInlineEvent { Subject = "Lunch", StartTime = DateTime.Now, EndTime = DateTime.Now });
			// Trip falls on tomorrow, so opening today must leave it out.
			Calendar.DataSource.Add(new CalendarInlineEvent { Subject = "Trip", StartTime = DateTime.Now.AddDays(1), EndTime = DateTime.Now.AddDays(1) });
		}

		[Fact]
		public void StartShowsTodaysRedMeeting()
		{
			Assert.IsType<CalendarInlineEventCustomPage>(app.MainPage);
			var meeting = Calendar.DataSource[0];
			// The page's own event sits first, ahead of the two added here.
			Assert.Equal(("Go To Meeting", Color.Red, DateTime.Today), (meeting.Subject, meeting.Color, meeting.StartTime.Date));
		}

		[Fact]
		public void OpeningADayListsItsEventsInANewList()
		{
			Calendar.OpenInline(DateTime.Today);
			var today = Calendar.Content;
			Assert.Equal(new[] { "Go To Meeting", "Lunch" }, Rows.Select(label => label.Text));
			Calendar.OpenInline(DateTime.Today.AddDays(-1));
			Assert.Empty(Rows);
			// Each opening builds a new list rather than refilling the old one.
			Assert.NotSame(today, Calendar.Content);
		}

		[Fact]
		public void TappingARowAlertsItsSubject()
		{
			Calendar.OpenInline(DateTime.Today);
			var taps = Rows.Select(label => (label, recognizer: label.GestureRecognizers.OfType<TapGestureRecognizer>().Single())).ToArray();
			taps[1].recognizer.SendTapped(taps[1].label);
			taps[0].recognizer.SendTapped(taps[0].label);
			// This tap passes an unrelated label yet still expects a Lunch alert.
			taps[0].recognizer.SendTapped(new Label());
			Assert.Equal(new[] { "Tapped Appointment: Lunch", "Tapped Appointment: Go To Meeting", "Tapped Appointment: Lunch" }, alerts);
		}
	}
}
