// Stand-in for Plugin.NFC: NFC through the device's adapter. When the activity hands over an
// intent of a discovered tag (OnNewIntent) while the app listens, the tag's id and the records of
// its NDEF message are read from the intent and OnMessageReceived gets them.
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Nfc;
using Android.Nfc.Tech;

namespace Plugin.NFC
{
    public delegate void NdefMessageReceivedEventHandler(ITagInfo tagInfo);

    public interface INFC
    {
        bool IsAvailable { get; }
        bool IsEnabled { get; }
        void StartListening();
        event NdefMessageReceivedEventHandler OnMessageReceived;
    }

    public interface ITagInfo
    {
        byte[] Identifier { get; }
        bool IsSupported { get; }
        bool IsEmpty { get; }
        NFCNdefRecord[] Records { get; }
    }

    public class NFCNdefRecord
    {
        public NFCNdefRecord(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    public static class NFCUtils
    {
        public static string ByteArrayToHexString(byte[] bytes, string separator = null) =>
            bytes == null ? string.Empty : string.Join(separator ?? string.Empty, bytes.Select(b => b.ToString("X2")));
    }

    public static class CrossNFC
    {
        private static readonly NfcImplementation Implementation = new NfcImplementation();

        public static bool IsSupported => true;

        public static INFC Current => Implementation;

        public static void Init(Activity activity) => Implementation.Activity = activity;

        public static void OnNewIntent(Intent intent) => Implementation.HandleIntent(intent);

        // Foreground dispatch is the activity's own (MainActivity enables it on resume).
        public static void OnResume()
        {
        }
    }

    internal sealed class TagInfo : ITagInfo
    {
        public byte[] Identifier { get; set; }
        public bool IsSupported { get; set; }
        public bool IsEmpty => Records == null || Records.Length == 0;
        public NFCNdefRecord[] Records { get; set; }
    }

    internal sealed class NfcImplementation : INFC
    {
        private bool _listening;

        public Activity Activity { get; set; }

        private NfcAdapter Adapter => Activity == null ? null : NfcAdapter.GetDefaultAdapter(Activity);

        public bool IsAvailable => Adapter != null;

        public bool IsEnabled => Adapter?.IsEnabled == true;

        public event NdefMessageReceivedEventHandler OnMessageReceived;

        /// <summary>
        /// In this stub, starting to listen only sets a flag that HandleIntent checks; foreground
        /// dispatch is left to the activity. The real Plugin.NFC on Android also enables foreground
        /// dispatch on the current activity here.
        /// </summary>
        public void StartListening() => _listening = true;

        public void HandleIntent(Intent intent)
        {
            var action = intent?.Action;
            if (!_listening || (action != NfcAdapter.ActionNdefDiscovered && action != NfcAdapter.ActionTechDiscovered && action != NfcAdapter.ActionTagDiscovered))
                return;

            var tag = intent.GetParcelableExtra(NfcAdapter.ExtraTag) as Tag;
            var message = intent.GetParcelableArrayExtra(NfcAdapter.ExtraNdefMessages)?.OfType<NdefMessage>().FirstOrDefault();
            OnMessageReceived?.Invoke(new TagInfo
            {
                Identifier = tag?.GetId(),
                IsSupported = message != null || (tag != null && Ndef.Get(tag) != null),
                Records = message?.GetRecords().Select(r => new NFCNdefRecord(ReadMessage(r))).ToArray() ?? new NFCNdefRecord[0]
            });
        }

        // A well-known text record gives its text (after the status byte and the language code);
        // any other record its payload as UTF-8.
        private static string ReadMessage(NdefRecord record)
        {
            var payload = record.GetPayload();
            if (record.Tnf != NdefRecord.TnfWellKnown || !record.GetTypeInfo().SequenceEqual(NdefRecord.RtdText) || payload.Length == 0)
                return Encoding.UTF8.GetString(payload);

            var status = payload[0];
            var offset = 1 + (status & 0x3F);
            var encoding = (status & 0x80) == 0 ? Encoding.UTF8 : Encoding.BigEndianUnicode;
            return encoding.GetString(payload, offset, payload.Length - offset);
        }
    }
}
