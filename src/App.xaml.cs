/*
 * Sets a CalendarInlineEventCustomPage as the main page at startup; the lifecycle overrides do
 * nothing.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalendarInlineEventCustom
{
	public partial class App : Application
	{
		public App ()
		{
			InitializeComponent();

			MainPage = new CalendarInlineEventCustomPage() ;
		}

		protected override void OnStart ()
		{
		}

		protected override void OnSleep ()
		{
		}

		protected override void OnResume ()
		{
		}
	}
}
