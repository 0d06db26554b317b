using System;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net.Wifi;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Media;
using Android.Graphics;
using Android.Locations;
using Android.Telephony;
using ZXing.Mobile;


using WS_RFIDMobile.Tools;
using WS_RFIDMobile.Device;
using WS_RFIDTrackingLib;
using WS_RFIDTrackingLib.TransferData;
using System.Collections.Generic;
using WS_RFIDMobile.ListAdapter;

namespace WS_RFIDMobile
{
	[Activity(Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = ScreenOrientation.UserPortrait)]
	public class ScanActivity : Activity, ILocationListener
	{
		#region Class-level Declarations

		private ImageButton BtnSend;
		private ImageButton BtnBack;
		private ImageButton BtnBarcode;
		private ImageButton BtnOrder;
		private Button BtnAdd;
		private ImageButton BtnDelete;
		private Button BtnClear;
		private Button BtnProcess;
		private EditText TxtOrdernumber;
		private EditText TxtProcess;
		private EditText TxtEpc;
		private ListView LstEpc;
		private TextView TxtCounter;
		private TextView TxtEpcLabel;
		private TextView TxtAmountLabel;
		private EditText TxtAmount;
		private TextView TxtRFIDScanStatus;
		private CheckBox ChkBC;

		private int ReadCounter;
		private int DataCounter;

		private MediaPlayer player;

		private LocationManager _locationManager;
		private string _locationProvider;

		// List with read data from tags or barcodes which can be appended to
		private List<EpcItem> EpcList = new List<EpcItem>();

		// Class for string ↔ hex conversions
		private Conversion conversion = new Conversion();

		// Class for handling barcode data
		private Barcode1D_Chainway_C72 barcode1d_chainway_c72 = new Barcode1D_Chainway_C72();

		// Class for handling barcode data
		private Barcode2D_Chainway_C72 barcode2d_chainway_c72 = new Barcode2D_Chainway_C72();

		// Class for handling rfid data
		private RFID_Chainway_C72 rfid_chainway_c72 = new RFID_Chainway_C72();

		// Class for handling nfc data
		private NfcControl nfc = new NfcControl();

		private string deviceId = string.Empty;

		private string _currentLocation = "n/a";

		#endregion
		

		#region Activity-event handling
				
		/// <summary>
		/// Wires views, hardware scanners, NFC and location, then attaches all button handlers;
		/// device drivers themselves are opened in OnResume.
		/// </summary>
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			
			// Set our view from the layout resource
			SetContentView(Resource.Layout.SpecialOrderView);			
			
			// First of all wire up all views
			this.WireUpViews();
			
			// Prefills the order field from settings so a send without loading an order still
			// carries an order number.
			TxtOrdernumber.Text = Settings.SettingsManager.ApplicationSettings.StandardOrderNumber;

			this.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);

			player = MediaPlayer.Create(this, Resource.Raw.beep);

			// Initialize the event-handling for read barcodes
			barcode1d_chainway_c72.OnBarcodeScan += new Barcode1D_Chainway_C72.OnBarcodeScanEvent(Barcode_chainway_c72_OnBarcodeScan);

			// Initialize the event-handling for read barcodes
			barcode2d_chainway_c72.OnBarcodeScan += new Barcode2D_Chainway_C72.OnBarcodeScanEvent(Barcode_chainway_c72_OnBarcodeScan);

			// Initialize the event-handling for read tags
			rfid_chainway_c72.OnTagRead += new RFID_Chainway_C72.OnTagReadEvent(Rfid_chainway_c72_OnTagRead);

			// Setup NFC
			nfc.Init(this);

			// Setup location
			InitializeLocationManager();

			// create reference to Physical Device Id
			try
			{
				// Any failure here leaves deviceId empty, and records are then sent with an empty
				// device id.
				TelephonyManager tm = (TelephonyManager)ApplicationContext.GetSystemService (Context.TelephonyService);
				if (tm != null) 
				{				
					deviceId = tm.DeviceId;
				}
			}
			catch (Exception)
			{
			}

			// Link the Array and the ListView
			this.LstEpc.Adapter = new ListAdapter.EpcListViewAdapter(this, EpcList);

			// Set event-handler for listview click
			this.LstEpc.ItemClick += LstEpc_ItemClick;

			// Handle backbutton clicked - just leave the current activity
			BtnBack.Click += delegate
			{
				Finish();
			};

			ChkBC.CheckedChange += ChkBC_CheckedChange;

			// Handle send-button clicked
			BtnSend.Click += delegate
			{
				var ordernumber = TxtOrdernumber.Text;
				var process = TxtProcess.Text;
				// The worker sends this copy, as scans may still be added to EpcList meanwhile.
				var epcItems = EpcList.ToList();
				// Only an empty process blocks sending; an empty order number or an empty list is
				// still sent.
				if (process == string.Empty)
				{
					AlertDialog.Builder alert = new AlertDialog.Builder(this, Android.App.AlertDialog.ThemeDeviceDefaultLight) { };
					alert.SetMessage("Bitte Prozess eingeben");
					alert.SetPositiveButton("OK", (sender, ev) => { });
					alert.Show();
					return;
				}
		
				// A newly typed process is stored permanently so it appears in the process picker
				// next time.
				if (!Settings.SettingsManager.ApplicationSettings.ProcessList.Contains(process))
				{
					Settings.SettingsManager.ApplicationSettings.ProcessList.Add(process);
					Settings.SettingsManager.SaveAppSettings(this);
				}

				Tools.WaitDialog.Show(this);

				// build thread for network communication to avoid UI lockups
				Thread thread = new Thread(() =>
				{
					// Stays false when connect fails, so the error dialog shows and the activity
					// stays open with its list.
					bool success = false;

					// connect to server
					var client = new TrackingClient();					
					if (client.Connect(Settings.SettingsManager.ApplicationSettings.ServerIp, Settings.SettingsManager.ApplicationSettings.ServerPort, Settings.SettingsManager.ApplicationSettings.Username, Settings.SettingsManager.ApplicationSettings.Password))
					{
						// fill transferdata
						var tdRFIDTrackingList = new TDRFIDTrackingList();
						tdRFIDTrackingList.RFIDTrackings = new List<TDRFIDTracking>();
						foreach (var epcItem in epcItems)
						{
							// produce transferdata
							var tdRFIDTracking = new TDRFIDTracking();							
							tdRFIDTracking.Epc = epcItem.Epc;
							tdRFIDTracking.Articlenumber = epcItem.Articlenumber;
							// Every record carries the location last reported at send time, not
							// the one at scan time.
							tdRFIDTracking.Extra1 = string.Format("GPS Lat, Long: {0}", _currentLocation);
							tdRFIDTracking.Extra2 = epcItem.Amount;
							tdRFIDTracking.Extra3 = string.Empty;
							tdRFIDTracking.Timestamp = epcItem.Timestamp;
							tdRFIDTracking.Ordernumber = ordernumber;
							tdRFIDTracking.Process = process;
							tdRFIDTracking.DeviceId = deviceId;

							tdRFIDTrackingList.RFIDTrackings.Add(tdRFIDTracking);
						}

						success = client.SetRFIDTracklingList(tdRFIDTrackingList, string.Empty);
					}
					// Disconnect runs whether or not Connect succeeded.
					client.Disconnect();
					client = null;

					RunOnUiThread(() =>
					{
						Tools.WaitDialog.Close();
						if (!success)
						{
							AlertDialog.Builder alert = new AlertDialog.Builder(this, Android.App.AlertDialog.ThemeDeviceDefaultLight);
							alert.SetMessage("Fehler beim Senden der Daten");
							alert.SetPositiveButton("OK", (c, ev) => {});
							alert.Show();
						}
						else
						{
							// Closing the activity on success discards the list; a failed send
							// keeps it for a retry.
							Finish();
						}

					});
				});
				thread.Start();
			};

			// Handle barcode-button clicked - just trigger barcode scanning via barcodelibrary
			BtnBarcode.Click += delegate
			{
				// The ZXing camera scan is awaited off the UI thread; the result is added back on
				// the UI thread.
				Thread thread = new Thread(async () =>
				{
					MobileBarcodeScanner scanner;
					string barcode = string.Empty;
					scanner = new MobileBarcodeScanner() {BottomText = "Zum Fokussieren hier klicken"};
					ZXing.Result result = await scanner.Scan();
					if (result != null)
					{
						barcode = result.Text;
					}

					RunOnUiThread(() => 
					{
						// A cancelled scan leaves barcode empty and adds nothing.
						if (barcode != string.Empty)
						{
							AddOrUpdateEpcItem(barcode, TxtAmount.Text);
						}
					});
				});
				thread.Start();
			};
						
			// Handle button-order clicked - just load existing orders from database
			BtnOrder.Click += delegate
			{
				LoadOrderList();
			};

			// Handle button-process clicked - just load the stored processes
			BtnProcess.Click += delegate
			{
				LoadProcessList();
			};

			// Handle add-button clicked - just append the item to the list
			BtnAdd.Click += delegate
			{
				AddOrUpdateEpcItem(TxtEpc.Text, TxtAmount.Text);
			};

			// Handle delete-button clicked - just remove selected item from the list
			BtnDelete.Click += delegate
			{
				DeleteEpcItem();
			};

			// Handle clear-button clicked - just remove all items of the list
			BtnClear.Click += delegate
			{
				ClearEpcList();
				// DataCounter is also reset, so clearing drops the expected count from a loaded
				// order.
				ReadCounter = 0;
				DataCounter = 0;
				UpdateCounter();
			};
		}

		

		/// <summary>
		/// Barcode mode shows the amount field; leaving it clears the amount so later RFID and NFC
		/// items carry an empty amount.
		/// </summary>
		private void ChkBC_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			if (ChkBC.Checked == true)
			{
				TxtEpcLabel.Text = "BC:";
				TxtAmountLabel.Visibility = ViewStates.Visible;
				TxtAmount.Visibility = ViewStates.Visible;
			}
			else
			{
				TxtEpcLabel.Text = "EPC:";
				TxtAmount.Text = string.Empty;
				TxtAmountLabel.Visibility = ViewStates.Gone;
				TxtAmount.Visibility = ViewStates.Gone;
			}
		}

		/// <summary>
		/// Override on hard-/keyboard key pressed
		/// </summary>
		/// <param name="keyCode"></param>
		/// <param name="e"></param>
		/// <returns>true, if the key-event is handled totally or false to allow further handling by Android API</returns>
		public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
		{
			// actually Chainway C72 Keycode EPC = 280
			if ((int)keyCode == 280 && e.Action == KeyEventActions.Down)
			{				
				if (!rfid_chainway_c72.IsReading)
				{
					rfid_chainway_c72.Start();
					TxtRFIDScanStatus.Visibility = ViewStates.Visible;
				}
				else
				{
					rfid_chainway_c72.Stop();
					TxtRFIDScanStatus.Visibility = ViewStates.Gone;
				}
			}
			// actually Chainway C72 Keycode BarCode = 139
			else if ((int)keyCode == 139 && e.Action == KeyEventActions.Down)
			{				
				// The trigger toggles 1D and 2D readers independently, so if only one is running
				// they end up in opposite states.
				if (!barcode1d_chainway_c72.IsScanning)			
					barcode1d_chainway_c72.Start();
				else
					barcode1d_chainway_c72.Stop();

				if (!barcode2d_chainway_c72.IsScanning)
					barcode2d_chainway_c72.Start();
				else
					barcode2d_chainway_c72.Stop();
			}
			
			// Always passes the key on, so the hardware keys are also handled by the base
			// activity.
			return base.OnKeyDown(keyCode, e);
		}


		/// <summary>
		/// Scanner callbacks can arrive off the UI thread, so list and view changes are marshalled
		/// with RunOnUiThread.
		/// </summary>
		private void Barcode_chainway_c72_OnBarcodeScan(string barcode)
		{
			RunOnUiThread(() =>
			{
				AddOrUpdateEpcItem(barcode, TxtAmount.Text);
			});
		}

		private void Rfid_chainway_c72_OnTagRead(string epc)
		{
			RunOnUiThread(() =>
			{
				AddOrUpdateEpcItem(epc, TxtAmount.Text);
			});
		}

		protected override void OnNewIntent(Intent intent)
		{
			// Only tech-discovered NFC intents are handled; read errors are swallowed and the tag
			// is ignored.
			if (intent.Action == nfc.ActionTechDiscovered)
			{
				try
				{
					var tagId = nfc.GetId(intent);
					AddOrUpdateEpcItem(tagId, TxtAmount.Text);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Drivers, NFC dispatch, the ZXing scanner and location updates are opened on every resume
		/// and released in OnPause, so they are held only while visible.
		/// </summary>
		protected override void OnResume()
		{
			barcode1d_chainway_c72.Init(this);
			barcode2d_chainway_c72.Init(this);
			rfid_chainway_c72.Init();
			nfc.EnableForegroundDispatch();
			MobileBarcodeScanner.Initialize(Application);

			try
			{
				// Fails silently if no provider was found, leaving the location at "n/a".
				_locationManager.RequestLocationUpdates(_locationProvider, 0, 0, this);
			}
			catch (Exception)
			{
			}
			base.OnResume();
		}

		protected override void OnPause()
		{
			barcode1d_chainway_c72.Free();
			barcode2d_chainway_c72.Free();
			rfid_chainway_c72.Free();
			nfc.DisableForegroundDispatch();
			MobileBarcodeScanner.Uninitialize(Application);

			try
			{
				_locationManager.RemoveUpdates(this);
			}
			catch (Exception)
			{
			}

			// RFID reading was freed above, so the status indicator is hidden to match.
			TxtRFIDScanStatus.Visibility = ViewStates.Gone;
			base.OnPause();
		}
		#endregion


		/// <summary>
		/// Adds a scan, or fills an empty order slot of the same article; duplicates by EPC are
		/// ignored and do not beep or count.
		/// </summary>
		private void AddOrUpdateEpcItem(string epc, string amount)
		{
			var bcmode = ChkBC.Checked;

			EpcItem epcItem = new EpcItem();
			epcItem.Epc = Settings.SettingsManager.ApplicationSettings.EPC2GRAI ? conversion.Epc2Grai(epc) : epc;
			// In barcode mode the raw code is the article number; otherwise it is extracted from
			// the raw EPC, not the converted one.
			epcItem.Articlenumber = bcmode ? epc : conversion.ExtractItemCodeFromEpc(epc);
			epcItem.Description = string.Empty;			
			epcItem.Amount = amount;
			epcItem.Timestamp = DateTime.Now;

			// filter out invalid Epc
			if (epcItem.Epc == string.Empty || epcItem.Epc.Length > 50)
				return;
			
			// if already exist do nothing
			if (EpcList.Find(x => x.Epc == epcItem.Epc) != null)			
				return;

			// find description from loaded item list
			TDItem tdItem = MainActivity.TdItemList == null ? null : MainActivity.TdItemList.Items.Find(x => x.Itemcode == epcItem.Articlenumber);
			if (tdItem != null)
			{
				epcItem.Description = tdItem.Description;
			}
			
			// Find all EpcItems with the same non empty articlenumber
			bool added = false;
			// Empty article numbers are excluded so unidentified tags never fill order slots.
			var fList = EpcList.FindAll(x => x.Articlenumber == epcItem.Articlenumber && x.Articlenumber != string.Empty);
			foreach (var item in fList)
			{
				// update an unused EpcSlot with the matching articlenumber
				if (item.Epc == string.Empty)
				{
					item.Epc = epcItem.Epc;
					item.Timestamp = epcItem.Timestamp;
					// Green marks an order slot filled by a scan; blue below marks an item not in
					// the order.
					item.BackgroundColor = Color.Rgb(177, 255, 86);
					((EpcListViewAdapter)this.LstEpc.Adapter).Refresh();
					added = true;
					break;
				}
			}

			// if nothing changed, then append new item to the list
			if (!added)
			{
				epcItem.BackgroundColor = Color.Rgb(0, 191, 255);
				AddEpcItem(epcItem);
			}

			// ReadCounter grows for both filled slots and appended items.
			ReadCounter++;
			UpdateCounter();

			player.Start();
		}

		private void LstEpc_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			// unselect all and then select clicked item
			EpcList.All(x => { x.Selected = false; return true; });
			EpcList[e.Position].Selected = true;
			((EpcListViewAdapter)this.LstEpc.Adapter).Refresh();
		}

		private void AddEpcItem(EpcItem epcItem)
		{
			EpcList.Add(epcItem);
			((EpcListViewAdapter)this.LstEpc.Adapter).Refresh();
		}

		private void DeleteEpcItem()
		{
			// Only the first selected item is removed; with none selected nothing happens.
			var idx = EpcList.FindIndex(x => x.Selected == true);
			if (idx >= 0)
			{
				var removed = EpcList[idx];
				EpcList.RemoveAt(idx);
				// A fresh adapter is set rather than refreshed, which also drops the adapter's
				// view state.
				this.LstEpc.Adapter = new ListAdapter.EpcListViewAdapter(this, EpcList);
				// An unfilled order slot was never counted.
				if (removed.Epc != string.Empty)
					ReadCounter--;
				UpdateCounter();
			}
		}
		
		private void ClearEpcList()
		{
			EpcList.Clear();
			((EpcListViewAdapter)this.LstEpc.Adapter).Refresh();
		}

		/// <summary>
		/// Shows scanned count over expected slots, e.g. "3 / 10".
		/// </summary>
		private void UpdateCounter()
		{
			TxtCounter.Text = string.Format("{0} / {1}", ReadCounter, DataCounter);
		}

		private void LoadOrderList()
		{
			Tools.WaitDialog.Show(this);

			// build thread for network communication to avoid UI lockups
			Thread thread = new Thread(() =>
			{
				// connect to server an get order list
				TDOrderList TdOrderList = null;
				TrackingClient client = new TrackingClient();
				if (client.Connect(Settings.SettingsManager.ApplicationSettings.ServerIp, Settings.SettingsManager.ApplicationSettings.ServerPort, Settings.SettingsManager.ApplicationSettings.Username, Settings.SettingsManager.ApplicationSettings.Password))
				{
					TdOrderList = client.GetOrderList();
				}
				client.Disconnect();
				client = null;

				// extract order numbers
				var orderList = new List<OrderItem>();
				if (TdOrderList != null)
				{
					foreach (var tdOrder in TdOrderList.Orders)
					{
						// Orders arrive as one line per article, so order numbers are deduplicated
						// for the picker.
						if (orderList.Find(x => x.Ordernumber == tdOrder.Ordernumber) == null)
						{
							OrderItem item = new OrderItem();
							item.Ordernumber = tdOrder.Ordernumber;
							item.Extra1 = tdOrder.Extra1;
							item.Extra2 = tdOrder.Extra2;
							item.Extra3 = tdOrder.Extra3;

							orderList.Add(item);
						}
					}
				}

				RunOnUiThread(() => 
				{
					Tools.WaitDialog.Close();

					// Set our view from the "Order" layout resource
					CustomDialog dialog = new CustomDialog(this, Resource.Layout.OrderListView, CustomDialog.Themes.ThemeDeviceDefaultLight);
					dialog.ShowDialog();

					// Reference ListView-Activity1
					ListView LstOrders = dialog.DialogView.FindViewById<ListView>(Resource.Id.LstOrders);

					// Link the Array and the ListView
					LstOrders.Adapter = new ListAdapter.OrderListViewAdapter(this, orderList);

					// Set event-handler for listview click
					LstOrders.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) =>
					{
						TxtOrdernumber.Text = orderList[e.Position].Ordernumber;
						ClearEpcList();
						// All lines of the chosen order are expanded into one empty slot per unit,
						// e.g. Amount 3 yields three slots.
						foreach (var tdOrder in TdOrderList.Orders.FindAll(x => x.Ordernumber == orderList[e.Position].Ordernumber))
						{
							for (int i = 0; i < tdOrder.Amount; i++)
							{
								EpcItem epcItem = new EpcItem();
								epcItem.Epc = string.Empty;
								epcItem.Articlenumber = tdOrder.Itemcode;
								TDItem tdItem = MainActivity.TdItemList == null ? null : MainActivity.TdItemList.Items.Find(x => x.Itemcode == tdOrder.Itemcode);
								epcItem.Description = tdItem == null ? string.Empty : tdItem.Description;
								epcItem.Amount = "1";
								epcItem.Timestamp = DateTime.Now;
								AddEpcItem(epcItem);
							}
						}
						ReadCounter = 0;
						// Expected count is the number of created slots, set after the list was
						// cleared and refilled.
						DataCounter = EpcList.Count;
						UpdateCounter();

						dialog.CloseDialog();
					};
				});
			});
			thread.Start();
		}

		private void LoadProcessList()
		{
			// Set our view from the "Process" layout resource
			CustomDialog dialog = new CustomDialog(this, Resource.Layout.ProcessListView, CustomDialog.Themes.ThemeDeviceDefaultLight);
			dialog.ShowDialog();

			// Reference ListView-Activity1
			ListView LstProcess = dialog.DialogView.FindViewById<ListView>(Resource.Id.LstProcess);

			// Link the Array and the ListView
			LstProcess.Adapter = new ListAdapter.ProcessListViewAdapter(this, Settings.SettingsManager.ApplicationSettings.ProcessList);

			// Set event-handler for listview click
			LstProcess.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) =>
			{
				TxtProcess.Text = Settings.SettingsManager.ApplicationSettings.ProcessList[e.Position];
				dialog.CloseDialog();
			};
		}

		#region Location

		private void InitializeLocationManager()
		{
			try
			{
				_locationManager = (LocationManager)GetSystemService(LocationService);
				Criteria criteriaForLocationService = new Criteria
				{
					Accuracy = Accuracy.Fine
				};
				IList<string> acceptableLocationProviders = _locationManager.GetProviders(criteriaForLocationService, true);

				// With no enabled fine provider the empty string makes the later update request
				// fail and get swallowed.
				if (acceptableLocationProviders.Any())
				{
					_locationProvider = acceptableLocationProviders.First();
				}
				else
				{
					_locationProvider = string.Empty;
				}
			}
			catch (Exception)
			{
			}
		}

		public void OnLocationChanged(Android.Locations.Location location)
		{
			if (location != null)
			{
				// Commas are replaced so cultures with a decimal comma still produce "lat, long"
				// that splits at ", ".
				_currentLocation = string.Format("{0}, {1}", location.Latitude.ToString().Replace(',', '.'), location.Longitude.ToString().Replace(',', '.'));
			}
			else
			{
				_currentLocation = "n/a";
			}
		}

		public void OnProviderDisabled(string provider)
		{
		}

		public void OnProviderEnabled(string provider)
		{
		}

		public void OnStatusChanged(string provider, Availability status, Bundle extras)
		{
		}


		#endregion
	}
}
