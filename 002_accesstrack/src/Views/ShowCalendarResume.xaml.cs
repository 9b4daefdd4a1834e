/*
 * Builds in code a popup that shows one employee's yearly vacation summary: a table with a row per
 * month and a framed grid of six status lines. Every value on screen comes from bindings to a
 * ShowCalendarResumeViewModel, which InitializeComponent sets as BindingContext. The two-argument
 * constructor then fills in the employee and year and runs the load command.
 */
using access.track.Extensions.MarkupExtensions;
using access.track.ViewModels;
using FFImageLoading.Svg.Forms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace access.track.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ShowCalendarResume : Rg.Plugins.Popup.Pages.PopupPage
	{
		/// <summary>
		/// Each name is both the translation key for its month label and the binding path of its
		/// value, so it must match a view-model property.
		/// </summary>
		private static readonly string[] Months =
		{
			"January", "February", "March", "April", "May", "June",
			"July", "August", "September", "October", "November", "December"
		};

		private Label lblTitle;
		private SvgCachedImage closeButton;
		private TableSection YearSectionTitle;
		private Grid employeeStatus;

		public ShowCalendarResume ()
		{
			InitializeComponent ();
		}

		/// <summary>
		/// Shows the year summary of one employee: the view model is given the employee and year
		/// and loads the status at once.
		/// </summary>
		public ShowCalendarResume (string idEmployee, int year) : this()
		{
			// The cast works because the chained parameterless constructor has already set this
			// view model as BindingContext; id and year are set before the command runs so that
			// the load can use them.
			var viewModel = (ShowCalendarResumeViewModel)BindingContext;
			viewModel.IdEmployee = idEmployee;
			viewModel.Year = year;
			viewModel.LoadStatusCommand.Execute(null);
		}

		private async void cancelButton_Clicked(object sender, EventArgs e)
		{
			await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
		}

		private void InitializeComponent()
		{
			BackgroundColor = (Color)GetStaticResource("WhiteBackColor");
			CloseWhenBackgroundIsClicked = true;
			BindingContext = new ShowCalendarResumeViewModel();

			lblTitle = new Label
			{
				FontAttributes = FontAttributes.Bold,
				FontFamily = (string)GetStaticResource("BoldFontFamily"),
				FontSize = 18,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Text = Translate("ReportVacationsResume"),
				TextColor = Color.FromHex("#474747"),
				VerticalOptions = LayoutOptions.Center
			};

			closeButton = new SvgCachedImage
			{
				Margin = new Thickness(5, 5, 8, 5),
				HeightRequest = 25,
				WidthRequest = 25
			};
			Grid.SetColumn(closeButton, 1);
			closeButton.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty,
				new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://access.track.UI.Assets.Images.SVG.pagina_fechar.svg"));
			var closeTap = new TapGestureRecognizer();
			closeTap.Tapped += cancelButton_Clicked;
			closeButton.GestureRecognizers.Add(closeTap);

			var header = new StackLayout
			{
				Margin = new Thickness(10),
				Orientation = StackOrientation.Horizontal
			};
			header.Children.Add(lblTitle);
			header.Children.Add(new Label { HorizontalOptions = LayoutOptions.FillAndExpand });
			header.Children.Add(closeButton);

			YearSectionTitle = new TableSection();
			YearSectionTitle.SetBinding(TableSectionBase.TitleProperty, "YearSectionTitle");
			foreach (var month in Months)
				YearSectionTitle.Add(CreateMonthCell(month));

			var tableRoot = new TableRoot();
			tableRoot.Add(YearSectionTitle);
			var monthsTable = new TableView
			{
				Margin = new Thickness(5),
				Root = tableRoot
			};

			employeeStatus = new Grid();
			foreach (var height in new[] { 45, 25, 25, 45, 25, 25 })
				employeeStatus.RowDefinitions.Add(new RowDefinition { Height = new GridLength(height) });

			employeeStatus.Children.Add(CreateStatusLabel(0,
				TranslatedSpan("InTotalThereIs"),
				ValueSpan("LabelTotal", " {0:F2}"),
				new Span { Text = " " },
				TranslatedSpan("DaysWhere"),
				ValueSpan("LabelDays", " {0:F2}"),
				new Span { Text = " " },
				TranslatedSpan("AreFromPreviousYear")));
			employeeStatus.Children.Add(CreateStatusLabel(1,
				ValueSpan("LabelVacationMarked", "{0:F2}"),
				new Span { Text = " " },
				TranslatedSpan("VacationsMarked")));
			employeeStatus.Children.Add(CreateStatusLabel(2,
				ValueSpan("LabelVacationApproved", "{0:F2}"),
				new Span { Text = " " },
				TranslatedSpan("ApprovedVacation")));
			employeeStatus.Children.Add(CreateStatusLabel(3,
				ValueSpan("LabelBalance", "{0:F2}"),
				new Span { Text = " " },
				TranslatedSpan("TotalApprovedVacationsAbsencesDueToCurrentYear")));
			employeeStatus.Children.Add(CreateStatusLabel(4,
				ValueSpan("LabelVacationNextyear", "{0:F2}"),
				new Span { Text = " " },
				TranslatedSpan("VacationOnAccountOfTheFollowingYear")));
			employeeStatus.Children.Add(CreateStatusLabel(5,
				ValueSpan("LabelCount", "{0:F2}"),
				new Span { Text = " " },
				TranslatedSpan("AbsencesDueToVacationsOfYear")));

			var statusFrame = new Frame
			{
				CornerRadius = 12,
				HasShadow = false,
				Style = (Style)GetStaticResource("RoundedFrameLightBtn"),
				Content = new ScrollView { Content = employeeStatus }
			};

			var body = new StackLayout();
			body.Children.Add(header);
			body.Children.Add(monthsTable);
			body.Children.Add(statusFrame);

			Content = new Frame
			{
				Margin = new Thickness(15),
				BackgroundColor = Color.White,
				CornerRadius = 12,
				Content = body
			};
		}

		private static ViewCell CreateMonthCell(string month)
		{
			var row = new StackLayout { Orientation = StackOrientation.Horizontal };
			row.Children.Add(new Label
			{
				FontAttributes = FontAttributes.Bold,
				Text = Translate(month),
				TextColor = Color.Black
			});
			var value = new Label
			{
				HorizontalOptions = LayoutOptions.End,
				TextColor = Color.Black
			};
			// For example, the "March" cell binds to the view model's March property.
			value.SetBinding(Label.TextProperty, month);
			row.Children.Add(value);
			return new ViewCell { View = row };
		}

		/// <summary>
		/// Spans are added in the given order; rows 0 and 3 are 45 high and the others are 25.
		/// </summary>
		private static Label CreateStatusLabel(int row, params Span[] spans)
		{
			var formatted = new FormattedString();
			foreach (var span in spans)
				formatted.Spans.Add(span);

			var label = new Label
			{
				Padding = new Thickness(0, 2, 0, 0),
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
				FormattedText = formatted
			};
			Grid.SetRow(label, row);
			return label;
		}

		private static Span ValueSpan(string path, string format)
		{
			var span = new Span { FontAttributes = FontAttributes.Bold };
			// With the format " {0:F2}", a value of 3 shows as " 3.00".
			span.SetBinding(Span.TextProperty, new Binding(path, stringFormat: format));
			return span;
		}

		private static Span TranslatedSpan(string key)
		{
			return new Span { Text = Translate(key) };
		}

		private static string Translate(string key)
		{
			return (string)new TranslateExtension { Text = key }.ProvideValue(null);
		}

		private static object GetStaticResource(string key)
		{
			return Application.Current.Resources[key];
		}
	}
}
