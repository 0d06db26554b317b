#pragma warning disable 1591

namespace WS_RFIDMobile {
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::ZXing.Mobile.Resource.Id.contentFrame =  2131099689;
			global::ZXing.Mobile.Resource.Layout.zxingscanneractivitylayout =  2130903049;
			global::ZXing.Mobile.Resource.Layout.zxingscannerfragmentlayout =  2130903050;
		}
		
		public class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int back = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int barcode = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int button = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int edittext = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int icon = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int listview = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int listviewselector = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int order = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int send = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int settings = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int trash = 2130837514;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f06001c
			public const int BtnAdd = 2131099676;
			
			// aapt resource value: 0x7f06000f
			public const int BtnBack = 2131099663;
			
			// aapt resource value: 0x7f060016
			public const int BtnBarcode = 2131099670;
			
			// aapt resource value: 0x7f060020
			public const int BtnClear = 2131099680;
			
			// aapt resource value: 0x7f06001e
			public const int BtnDelete = 2131099678;
			
			// aapt resource value: 0x7f060015
			public const int BtnOrder = 2131099669;
			
			// aapt resource value: 0x7f060019
			public const int BtnProcess = 2131099673;
			
			// aapt resource value: 0x7f060028
			public const int BtnSave = 2131099688;
			
			// aapt resource value: 0x7f060013
			public const int BtnScan = 2131099667;
			
			// aapt resource value: 0x7f060017
			public const int BtnSend = 2131099671;
			
			// aapt resource value: 0x7f060011
			public const int BtnSettings = 2131099665;
			
			// aapt resource value: 0x7f060014
			public const int ChkBC = 2131099668;
			
			// aapt resource value: 0x7f060025
			public const int ChkEpc2Ascii = 2131099685;
			
			// aapt resource value: 0x7f060027
			public const int ChkEpc2Grai = 2131099687;
			
			// aapt resource value: 0x7f060026
			public const int ChkEpc2Integer = 2131099686;
			
			// aapt resource value: 0x7f06000e
			public const int LinTitle = 2131099662;
			
			// aapt resource value: 0x7f06001d
			public const int LstEpc = 2131099677;
			
			// aapt resource value: 0x7f060001
			public const int LstOrders = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int LstProcess = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int PrgLoading = 2131099651;
			
			// aapt resource value: 0x7f060008
			public const int TxtAmount = 2131099656;
			
			// aapt resource value: 0x7f06001b
			public const int TxtAmountLabel = 2131099675;
			
			// aapt resource value: 0x7f060006
			public const int TxtArticlenumber = 2131099654;
			
			// aapt resource value: 0x7f06001f
			public const int TxtCounter = 2131099679;
			
			// aapt resource value: 0x7f060007
			public const int TxtDescription = 2131099655;
			
			// aapt resource value: 0x7f060005
			public const int TxtEpc = 2131099653;
			
			// aapt resource value: 0x7f06001a
			public const int TxtEpcLabel = 2131099674;
			
			// aapt resource value: 0x7f06000a
			public const int TxtExtra1 = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int TxtExtra2 = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public const int TxtExtra3 = 2131099660;
			
			// aapt resource value: 0x7f060000
			public const int TxtLabel = 2131099648;
			
			// aapt resource value: 0x7f060009
			public const int TxtOrdernumber = 2131099657;
			
			// aapt resource value: 0x7f060023
			public const int TxtPassword = 2131099683;
			
			// aapt resource value: 0x7f060018
			public const int TxtProcess = 2131099672;
			
			// aapt resource value: 0x7f06000d
			public const int TxtProcessname = 2131099661;
			
			// aapt resource value: 0x7f060021
			public const int TxtRFIDScanStatus = 2131099681;
			
			// aapt resource value: 0x7f060024
			public const int TxtStandardOrdernumber = 2131099684;
			
			// aapt resource value: 0x7f060010
			public const int TxtTitle = 2131099664;
			
			// aapt resource value: 0x7f060022
			public const int TxtUsername = 2131099682;
			
			// aapt resource value: 0x7f060012
			public const int imageView1 = 2131099666;
			
			// aapt resource value: 0x7f060004
			public const int TxtWait = 2131099652;
			
			// aapt resource value: 0x7f060029
			public const int contentFrame = 2131099689;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int OrderListView = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int ProcessListView = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int DialogWait = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int ListAdapterEpcItem = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int ListAdapterOrderItem = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int ListAdapterProcessItem = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int Main = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int SpecialOrderView = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int Settings = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int zxingscanneractivitylayout = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int zxingscannerfragmentlayout = 2130903050;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f040000
			public const int beep = 2130968576;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f050000
			public const int app_name = 2131034112;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
