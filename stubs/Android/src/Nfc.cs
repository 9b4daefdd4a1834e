// Stand-in for Android's NFC API (Mono.Android: Android.Nfc, Android.Nfc.Tech): the adapter with its
// foreground dispatch, NDEF messages and records, and the tag the system hands over in an intent.
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Nfc
{
    public sealed partial class NfcAdapter : Java.Lang.Object
    {
        public const string ActionNdefDiscovered = "android.nfc.action.NDEF_DISCOVERED";
        public const string ActionTagDiscovered = "android.nfc.action.TAG_DISCOVERED";
        public const string ActionTechDiscovered = "android.nfc.action.TECH_DISCOVERED";
        public const string ExtraNdefMessages = "android.nfc.extra.NDEF_MESSAGES";
        public const string ExtraTag = "android.nfc.extra.TAG";

        static readonly NfcAdapter adapter = new NfcAdapter();

        Activity foregroundActivity;
        PendingIntent foregroundIntent;

        NfcAdapter() { }

        // Null when the device has no NFC hardware.
        public static NfcAdapter GetDefaultAdapter(Context context)
            => context.PackageManager.HasSystemFeature(Android.Content.PM.PackageManager.FeatureNfc) ? adapter : null;

        public bool IsEnabled => Android.Host.DeviceSettings.NfcEnabled;

        public void EnableForegroundDispatch(Activity activity, PendingIntent intent, IntentFilter[] filters, string[][] techLists)
        {
            foregroundActivity = activity;
            foregroundIntent = intent;
        }

        public void DisableForegroundDispatch(Activity activity)
        {
            if (foregroundActivity == activity)
            {
                foregroundActivity = null;
                foregroundIntent = null;
            }
        }

        // The system's side when a tag comes near the device: the intent it delivers, i.e. the intent of
        // the foreground dispatch when an activity enabled one, else an NDEF_DISCOVERED (or, with no
        // NDEF message, TAG_DISCOVERED) intent, carrying the tag and its NDEF messages.
        // Null when NFC is off, as the system then reads no tag.
        public static Intent TagDiscovered(Tag tag)
        {
            if (!adapter.IsEnabled) return null;
            var message = tag.NdefMessage;
            var action = message != null ? ActionNdefDiscovered : ActionTagDiscovered;
            var intent = adapter.foregroundIntent != null ? new Intent(adapter.foregroundIntent.Intent) : new Intent();
            intent.SetAction(action);
            intent.PutExtra(ExtraTag, tag);
            if (message != null)
                intent.PutExtra(ExtraNdefMessages, new IParcelable[] { message });
            return intent;
        }
    }

    public sealed partial class NdefMessage : Java.Lang.Object, IParcelable
    {
        readonly NdefRecord[] records;

        public NdefMessage(NdefRecord record, params NdefRecord[] records)
        {
            this.records = new[] { record }.Concat(records).ToArray();
        }

        public NdefRecord[] GetRecords() => records.ToArray();
    }

    public sealed partial class NdefRecord : Java.Lang.Object, IParcelable
    {
        public const short TnfWellKnown = 1;

        public static byte[] RtdText => new byte[] { 0x54 };

        readonly byte[] type;
        readonly byte[] payload;

        public NdefRecord(short tnf, byte[] type, byte[] id, byte[] payload)
        {
            Tnf = tnf;
            this.type = type ?? new byte[0];
            this.payload = payload ?? new byte[0];
        }

        public short Tnf { get; }

        public byte[] GetTypeInfo() => type.ToArray();

        public byte[] GetPayload() => payload.ToArray();

        // A well-known text record: a status byte (UTF-8, length of the language code), the language
        // code, then the text in UTF-8.
        public static NdefRecord CreateTextRecord(string languageCode, string text)
        {
            var language = Encoding.ASCII.GetBytes(languageCode ?? "en");
            var body = Encoding.UTF8.GetBytes(text);
            var payload = new byte[1 + language.Length + body.Length];
            payload[0] = (byte)language.Length;
            language.CopyTo(payload, 1);
            body.CopyTo(payload, 1 + language.Length);
            return new NdefRecord(TnfWellKnown, RtdText, new byte[0], payload);
        }
    }

    // A tag as the system hands it over: its id and, for an NDEF tag, the message read from it.
    public sealed partial class Tag : Java.Lang.Object, IParcelable
    {
        readonly byte[] id;

        public Tag(byte[] id, NdefMessage ndefMessage)
        {
            this.id = id.ToArray();
            NdefMessage = ndefMessage;
        }

        internal NdefMessage NdefMessage { get; }

        public byte[] GetId() => id.ToArray();
    }
}

namespace Android.Nfc.Tech
{
    public sealed partial class Ndef : Java.Lang.Object
    {
        Ndef() { }

        // Null when the tag holds no NDEF data.
        public static Ndef Get(Tag tag) => tag.NdefMessage != null ? new Ndef() : null;
    }

    public sealed class NfcA : Java.Lang.Object { }
    public sealed class NfcB : Java.Lang.Object { }
    public sealed class NfcF : Java.Lang.Object { }
    public sealed class NfcV : Java.Lang.Object { }
    public sealed class IsoDep : Java.Lang.Object { }
    public sealed class MifareClassic : Java.Lang.Object { }
    public sealed class MifareUltralight : Java.Lang.Object { }
    public sealed class NdefFormatable : Java.Lang.Object { }
}
