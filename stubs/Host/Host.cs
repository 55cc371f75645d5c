// Stand-in for the phone platform (Android, iOS) that hosts the app, which can't run here: it starts
// Xamarin.Forms, creates App, acts out a user's taps and prints what the page shows and the alerts it raises.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Syncfusion.SfCalendar.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace CalendarInlineEventCustom
{
	public class Host : IPlatformServices, ISystemResourcesProvider
	{
		public bool IsInvokeRequired => false;
		public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
		public string RuntimePlatform => "Console";
		/// <summary>
		/// Runs the action at once on the calling thread, whereas a real platform queues it on the
		/// UI thread.
		/// </summary>
		public void BeginInvokeOnMainThread(Action action) => action();
		public Ticker CreateTicker() => null;
		public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
		public string GetHash(string input) => null;
		public string GetMD5Hash(string input) => null;
		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 0;
		public Color GetNamedColor(string name) => Color.Default;
		public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => null;
		public IIsolatedStorageFile GetUserStoreForApplication() => null;
		public void OpenUriAction(Uri uri)
		{
		}
		/// <summary>
		/// Ignores the callback, so timers never fire here, unlike Xamarin.Forms platforms, which
		/// call it each interval until it returns false.
		/// </summary>
		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
		}
		public void QuitApplication()
		{
		}
		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
		public IResourceDictionary GetSystemResources() => new ResourceDictionary();

		public static App Start()
		{
			var host = new Host();
			Device.PlatformServices = host;
			DependencyService.RegisterSingleton<ISystemResourcesProvider>(host);
			var app = new App();
			app.MainPage.IsPlatformEnabled = true;
			MessagingCenter.Subscribe<Page, AlertArguments>(app, Page.AlertSignalName, (page, alert) =>
				Console.WriteLine($"alert: {alert.Title}: {alert.Message} [{alert.Cancel}]"));
			return app;
		}

		public static void Main(string[] taps)
		{
			var calendar = Start().MainPage.FindByName<SfCalendar>("calendar");
			Label[] Rows() => ((ListView)calendar.Content).TemplatedItems.Select(cell => (Label)((ViewCell)cell).View).ToArray();
			foreach (var tap in taps)
			{
				if (DateTime.TryParseExact(tap, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day))
				{
					calendar.OpenInline(day);
				}
				else
				{
					var label = Rows()[int.Parse(tap) - 1];
					foreach (var recognizer in label.GestureRecognizers.OfType<TapGestureRecognizer>())
					{
						recognizer.SendTapped(label);
					}
				}
				Console.WriteLine($"{tap}: {string.Join(", ", Rows().Select(label => label.Text))}");
			}
		}
	}
}
