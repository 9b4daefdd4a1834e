using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using access.track.ApiClient;
using access.track.Core.Threading;
using access.track.Dalbevia;
using access.track.Localization;
using access.track.ViewModels.Base;
using Acr.UserDialogs;
using Plugin.NFC;
using Xamarin.Forms;

namespace access.track.ViewModels
{
    /// <summary>
    /// The canteen kiosk: an employee identifies by card number, typed or read from an NFC tag (the NFC
    /// plugin or the activity's "NFC_TAG_READ" message). No contract records a meal, so the page only shows
    /// whose card it is and when it was read, or that the card is unknown.
    /// </summary>
    public class LoginCanteenModeViewModel : XamarinViewModel
    {
        private readonly IEmployeesAppService _employeesAppService;
        private readonly IAccessTokenManager _accessTokenManager;
        private readonly IApplicationContext _applicationContext;
        private string _cardNumber;
        private string _employeeName;
        private string _readDate;
        private string _message;
        private bool _nfcListening;

        public ICommand PageAppearingCommand => AsyncCommand.Create(PageAppearingAsync);
        public ICommand PageDisappearingCommand => AsyncCommand.Create(PageDisappearingAsync);
        public ICommand IdentifyCardCommand => AsyncCommand.Create(() => IdentifyCardAsync(CardNumber));

        public LoginCanteenModeViewModel(IEmployeesAppService employeesAppService,
            IAccessTokenManager accessTokenManager, IApplicationContext applicationContext)
        {
            _employeesAppService = employeesAppService;
            _accessTokenManager = accessTokenManager;
            _applicationContext = applicationContext;
        }

        public string CardNumber
        {
            get => _cardNumber;
            set
            {
                _cardNumber = value;
                RaisePropertyChanged(() => CardNumber);
            }
        }

        public string EmployeeName
        {
            get => _employeeName;
            set
            {
                _employeeName = value;
                RaisePropertyChanged(() => EmployeeName);
            }
        }

        public string ReadDate
        {
            get => _readDate;
            set
            {
                _readDate = value;
                RaisePropertyChanged(() => ReadDate);
            }
        }

        public string Message
        {
            get => _message;
            set
            {
                _message = value;
                RaisePropertyChanged(() => Message);
            }
        }

        private Task PageAppearingAsync()
        {
            MessagingCenter.Subscribe<object, string>(this, "NFC_TAG_READ", OnNfcTagRead);
            if (!_nfcListening && CrossNFC.IsSupported && CrossNFC.Current.IsAvailable && CrossNFC.Current.IsEnabled)
            {
                _nfcListening = true;
                CrossNFC.Current.StartListening();
                CrossNFC.Current.OnMessageReceived += OnTagInfoReceived;
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// A page left behind stops reading tags, so a tag is read once only.
        /// </summary>
        private Task PageDisappearingAsync()
        {
            MessagingCenter.Unsubscribe<object, string>(this, "NFC_TAG_READ");
            if (_nfcListening)
            {
                _nfcListening = false;
                CrossNFC.Current.OnMessageReceived -= OnTagInfoReceived;
            }
            return Task.CompletedTask;
        }

        private void OnNfcTagRead(object sender, string text) => AsyncRunner.Run(IdentifyCardAsync(CardNumberFromTag(text)));

        private void OnTagInfoReceived(ITagInfo tagInfo) =>
            AsyncRunner.Run(IdentifyCardAsync(CardNumberFromTag(tagInfo.Records.Length > 0 ? tagInfo.Records[0].Message : NFCUtils.ByteArrayToHexString(tagInfo.Identifier))));

        /// <summary>
        /// With ConvertCard the tag holds the card's hexadecimal serial, which is looked up as its decimal number.
        /// </summary>
        private string CardNumberFromTag(string read) =>
            _applicationContext.LoginInfo.Application.ConvertCard && ulong.TryParse(read?.Replace(":", ""), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var number)
                ? number.ToString(CultureInfo.InvariantCulture)
                : read;

        /// <summary>
        /// A read that arrives while another is handled is dropped (the activity and the plugin may both
        /// deliver the same tag).
        /// </summary>
        private async Task IdentifyCardAsync(string cardNumber)
        {
            if (IsBusy || string.IsNullOrWhiteSpace(cardNumber))
            {
                return;
            }

            var user = _accessTokenManager.ResultLogin.UserDto;
            await SetBusyAsync(() => WebRequestExecuter.Execute(async () =>
            {
                var employees = await _employeesAppService.getEmployeeFromCardNumberClient(cardNumber.Trim(), user.Client ?? "");
                if (employees.Rows.Count == 0)
                {
                    EmployeeName = "";
                    ReadDate = "";
                    Message = $"{LocalTranslationHelper.Localize("CardNotFound")}: {cardNumber.Trim()}";
                    UserDialogs.Instance.Toast(Message);
                    return;
                }

                EmployeeName = employees.Rows[0]["name"].ToString();
                ReadDate = DateTime.Now.ToString("g", CultureInfo.CurrentCulture);
                Message = "";
                UserDialogs.Instance.Toast($"{EmployeeName}: {ReadDate}");
            }));
            CardNumber = "";
        }
    }
}
