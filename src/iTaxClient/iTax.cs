/*
 * Loads the iTax company and user entries from iTaxService and lets the operator pick a company,
 * then one of its users, and then authorize, look up an invoice by confirmation number, or import
 * and export that user's token. The users field is the shared snapshot behind both combo boxes;
 * each combo item is a StringItem whose Value (ApplicationName or UserId) is matched back against
 * it. The settings dialog opens from Load when no host address is set, and loading starts from
 * Shown, so the host is configured before the first request. During each async operation the
 * controls are disabled and then re-enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace iTaxClient
{
	public partial class iTax : Form
	{
		/// <summary>
		/// Starts empty and is reset to empty when loading fails, so the LINQ lookups below never
		/// run over null.
		/// </summary>
		private IEnumerable<AppUser> users = Array.Empty<AppUser>();
		/// <summary>
		/// The dialogs are created once and reused, so what was typed into them persists between
		/// openings.
		/// </summary>
		private SettingsWindow settings = new();
		private CheckConfNumWindow checkConfNum = new();
		private ImportExportTokenWindow importExportWindow = new();

		public iTax()
		{
			InitializeComponent();
			Load += ITax_Load;
			Shown += ITax_Shown;
		}

		private void ITax_Load(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(Config.iTaxerHostAddress))
			{
				settings.ShowDialog();
			}

			ActiveControl = null;
		}

		private void ITax_Shown(object sender, EventArgs e)
		{
			LoadUserApps();

			ActiveControl = null;
		}

		/// <summary>
		/// Async void, so every failure of GetAppUsers must be caught here; otherwise it would
		/// escape to the UI thread.
		/// </summary>
		private async void LoadUserApps()
		{
			cmbApplications.Enabled = false;
			cmbUsers.Enabled = false;
			btnAuth.Enabled = false;
			btnCheckConfNum.Enabled = false;
			btnImportExport.Enabled = false;
			menuStrip1.Enabled = false;
			Cursor = Cursors.WaitCursor;

			try
			{
				users = await iTaxService.GetAppUsers();
			}
			catch (Exception ex)
			{
				users = Array.Empty<AppUser>();
				MessageBox.Show(
					String.Format("Failed to load iTax companies:\n\n{0}", ex.Message),
					"iTax Client",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}

			Cursor = Cursors.Default;
			menuStrip1.Enabled = true;

			cmbApplications.Items.Clear();
			var maxWidth = cmbApplications.DropDownWidth;
			// Distinct compares the anonymous objects by all three values, so several users of one
			// application and company become one combo item.
			foreach (var u in users.Select(u => new { u.ApplicationName, u.CompanyName, u.CompanyVatNumber }).Distinct())
			{
				// The item shows "[vat] (company)" but carries ApplicationName as its Value, which
				// later filters the users.
				var item = new StringItem($"[{u.CompanyVatNumber}] ({u.CompanyName})", u.ApplicationName);
				cmbApplications.Items.Add(item);
				var itemWidth = TextRenderer.MeasureText(cmbApplications.GetItemText(item), cmbApplications.Font).Width;
				// The dropdown only ever grows, to the widest item text, and is never narrowed
				// below its current width.
				if (itemWidth > maxWidth)
				{
					maxWidth = itemWidth;
				}
			}

			cmbApplications.SelectedIndex = -1;
			cmbApplications.ResetText();
			cmbApplications.Enabled = cmbApplications.Items.Count > 0;
			cmbApplications.DropDownWidth = maxWidth;
			cmbUsers.Items.Clear();
			cmbUsers.SelectedIndex = -1;
			txtExpires.Text = "";
			cmbUsers.ResetText();
			// SelectedIndex was just set to -1, so the user combo stays disabled until a company
			// is chosen.
			cmbUsers.Enabled = cmbApplications.SelectedIndex != -1;
		}

		private void cmbApplications_SelectedIndexChanged(object sender, EventArgs e)
		{
			cmbUsers.Items.Clear();
			cmbUsers.SelectedIndex = -1;
			txtExpires.Text = "";
			cmbUsers.ResetText();
			cmbUsers.Enabled = cmbApplications.SelectedIndex != -1;
			if (cmbApplications.SelectedIndex != -1)
			{
				// The ?? guards a null SelectedItem; the empty string then makes the filter match
				// only entries whose ApplicationName is empty.
				foreach (var u in users.Where(u => u.ApplicationName == (((StringItem)cmbApplications.SelectedItem)?.Value ?? string.Empty)))
				{
					cmbUsers.Items.Add(new StringItem($"{u.UserId} ({u.UserName})", u.UserId));
				}
			}

			// A lone user is selected automatically, which also raises
			// cmbUsers_SelectedIndexChanged.
			if (cmbUsers.Items.Count == 1)
			{
				cmbUsers.SelectedIndex = 0;
			}

			btnAuth.Enabled = cmbUsers.SelectedIndex != -1;
			btnCheckConfNum.Enabled = cmbUsers.SelectedIndex != -1;
			btnImportExport.Enabled = cmbUsers.SelectedIndex != -1;
			// Single throws unless exactly one entry matches the user and application pair; a null
			// expiration shows as blank, otherwise as day/month/year with 24-hour time.
			txtExpires.Text = cmbUsers.SelectedIndex < 0 ? "" : (users.Single(u => u.UserId == ((StringItem)cmbUsers.SelectedItem).Value && u.ApplicationName == ((StringItem)cmbApplications.SelectedItem).Value).TokenExpiration?.ToString("dd/MM/yyyy HH:mm") ?? "");
		}

		private void cmbUsers_SelectedIndexChanged(object sender, EventArgs e)
		{
			btnAuth.Enabled = cmbUsers.SelectedIndex != -1;
			btnCheckConfNum.Enabled = cmbUsers.SelectedIndex != -1;
			btnImportExport.Enabled = cmbUsers.SelectedIndex != -1;
			txtExpires.Text = cmbUsers.SelectedIndex < 0 ? "" : (users.Single(u => u.UserId == ((StringItem)cmbUsers.SelectedItem).Value && u.ApplicationName == ((StringItem)cmbApplications.SelectedItem).Value).TokenExpiration?.ToString("dd/MM/yyyy HH:mm") ?? "");
		}

		/// <summary>
		/// Refuses to run if a local iTaxer service answers. Otherwise it waits for an auth code on
		/// a worker thread, then calls Authenticate, then re-reads the users to show the new
		/// expiration.
		/// </summary>
		private async void btnAuth_Click(object sender, EventArgs e)
		{
			cmbApplications.Enabled = false;
			cmbUsers.Enabled = false;
			btnAuth.Enabled = false;
			btnCheckConfNum.Enabled = false;
			btnImportExport.Enabled = false;
			menuStrip1.Enabled = false;
			Cursor = Cursors.WaitCursor;
			if (await CheckLocalHost())
			{
				MessageBox.Show("iTaxer service is running on localhost!", "iTax Client", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Exit only queues the shutdown, so the restore steps at the end of this method
				// still run.
				Application.Exit();
			}
			else
			{
				try
				{
					var selected = users.Single(u => u.UserId == ((StringItem)cmbUsers.SelectedItem).Value && u.ApplicationName == ((StringItem)cmbApplications.SelectedItem).Value);
					txtExpires.Text = "";
					btnCancel.Enabled = true;
					btnCancel.Visible = true;
					// Task.Run keeps the UI responsive while GetAuthCode waits up to
					// Config.Timeout, which leaves the Cancel button clickable.
					var authcode = await Task.Run(() => Webhook.GetAuthCode(selected.ApplicationPort, selected.AuthUrl, Config.Timeout));
					btnCancel.Enabled = false;
					btnCancel.Visible = false;
					await iTaxService.Authenticate(selected, authcode);
					try
					{
						users = await iTaxService.GetAppUsers();
						txtExpires.Text = users.Single(u => u.UserId == selected.UserId && u.ApplicationName == selected.ApplicationName).TokenExpiration?.ToString("dd/MM/yyyy HH:mm");
					}
					catch
					{
						// A failed refresh only blanks the expiration; authentication already
						// succeeded, so Success is still shown.
						txtExpires.Text = "";
					}
					MessageBox.Show("Success", "iTax Client", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				catch (WebhookTimeoutException)
				{
					MessageBox.Show("Timeout!", "iTax Client", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch (WebhookInvalidAuthCodeException)
				{
					MessageBox.Show("Invalid!", "iTax Client", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "iTax Client", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// Every control is re-enabled here whatever the outcome; if an exception skipped the
			// lines above, Cancel is hidden here.
			Cursor = Cursors.Default;
			
			cmbApplications.Enabled = true;
			cmbUsers.Enabled = true;
			btnAuth.Enabled = true;
			btnCheckConfNum.Enabled = true;
			btnImportExport.Enabled = true;
			menuStrip1.Enabled = true;
			btnCancel.Enabled = false;
			btnCancel.Visible = false;
		}

		/// <summary>
		/// Two probes run in parallel: one on Config.iTaxerPort and one on port 10267. Each sends
		/// GET /health with a one-second timeout. Any exception, including a non-success status
		/// from EnsureSuccessStatusCode, counts as false. The result is true if either probe
		/// succeeds.
		/// </summary>
		private async Task<bool> CheckLocalHost()
		{
			var isRunning = Task.Run(async () =>
			{
				try
				{
					using var handler = new HttpClientHandler()
					{
						ServerCertificateCustomValidationCallback = (a, b, c, d) => true
					};
					using var client = new HttpClient(handler)
					{
						BaseAddress = new Uri($"https://localhost:" + Config.iTaxerPort),
						Timeout = TimeSpan.FromSeconds(1)
					};

					using var response = await client.GetAsync("/health");
					response.EnsureSuccessStatusCode();
					return true;
				}
				catch
				{
					return false;
				}
			});
			var isRunningOld = Task.Run(async () =>
			{
				try
				{
					using var handler = new HttpClientHandler()
					{
						ServerCertificateCustomValidationCallback = (a, b, c, d) => true
					};
					using var client = new HttpClient(handler)
					{
						BaseAddress = new Uri($"https://localhost:" + 10267),
						Timeout = TimeSpan.FromSeconds(1)
					};

					using var response = await client.GetAsync("/health");
					response.EnsureSuccessStatusCode();
					return true;
				}
				catch
				{
					return false;
				}
			});

			return (await Task.WhenAll(isRunning, isRunningOld)).Any(r => r);
		}

		private void tsmiSettings_Click(object sender, EventArgs e)
		{
			// The reused dialog's DialogResult is cleared before each showing; users are reloaded
			// only on OK.
			settings.DialogResult = DialogResult.None;
			if (settings.ShowDialog() == DialogResult.OK)
			{
				LoadUserApps();
			}
		}

		private void tsmiPCN874_Click(object sender, EventArgs e)
		{
			// A fresh editor is created on each click and disposed after it closes.
			var window = new PCNFileEditor();
			window.ShowDialog();
			window.Dispose();
		}

		private void btnCancel_Click(object? sender, EventArgs e)
		{
			// Exits the whole application, which also abandons the auth-code wait started in
			// btnAuth_Click.
			Application.Exit();
		}

		private async void btnCheckConfNum_Click(object sender, EventArgs e)
		{
			var UserId = ((StringItem)cmbUsers.SelectedItem).Value;
			var ApplicationName = ((StringItem)cmbApplications.SelectedItem).Value;
			// The company VAT is put into the dialog only while it is empty, so values the user
			// typed earlier are not overwritten.
			var vatNumber = users.Where(u => u.UserId == UserId && u.ApplicationName == ApplicationName).FirstOrDefault().CompanyVatNumber ?? string.Empty;
			if (!string.IsNullOrEmpty(vatNumber) && checkConfNum.IsEmpty())
			{
				checkConfNum.Fill(string.Empty, vatNumber, string.Empty);
			}
			checkConfNum.DialogResult = DialogResult.None;

			if (checkConfNum.ShowDialog() == DialogResult.OK)
			{

				Cursor = Cursors.WaitCursor;

				// The prior enabled states are saved so that restoring puts back exactly that
				// state rather than enabling every control.
				var enabled = (cmbApplications.Enabled, cmbUsers.Enabled, btnAuth.Enabled, btnCheckConfNum.Enabled, btnImportExport.Enabled);

				cmbApplications.Enabled = false;
				cmbUsers.Enabled = false;
				btnAuth.Enabled = false;
				btnCheckConfNum.Enabled = false;
				btnImportExport.Enabled = false;
				menuStrip1.Enabled = false;

				try
				{
					var details = await iTaxService.GetInvoiceDetailsAsync(
						UserId, ApplicationName,
						checkConfNum.ConfirmationNumber,
						checkConfNum.ReceiverVatNumber,
						checkConfNum.IssuerVatNumber);

					Cursor = Cursors.Default;

					var window = new InvoiceDetailsDisplay();
					// A blank issuer VAT number in the response counts as not found, and the
					// window then shows only the values that were entered.
					if (string.IsNullOrWhiteSpace(details.IssuerVatNumber))
					{
						MessageBox.Show("Could not retrieve invoice details with the provided information!", "iTax Client", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						window.Fill(checkConfNum.ConfirmationNumber, checkConfNum.ReceiverVatNumber, checkConfNum.IssuerVatNumber);
					}
					else
					{
						// When this setting is on, both returned VAT numbers must equal the
						// entered ones exactly; otherwise the details are withheld.
						if (Config.CheckConfirmationAndValidateVatNumber
							&& (!details.IssuerVatNumber.Equals(checkConfNum.IssuerVatNumber) || !details.ReceiverVatNumber.Equals(checkConfNum.ReceiverVatNumber)))
						{
							MessageBox.Show("Invoice found with mismatching VAT number!", "iTax Client", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							window.Fill(checkConfNum.ConfirmationNumber, checkConfNum.ReceiverVatNumber, checkConfNum.IssuerVatNumber);
						}
						else
						{
							window.Fill(checkConfNum.ConfirmationNumber, checkConfNum.ReceiverVatNumber, checkConfNum.IssuerVatNumber, details);
						}
					}

					// Controls are restored before the modal window opens, because ShowDialog
					// blocks until it is closed.
					cmbApplications.Enabled = enabled.Item1;
					cmbUsers.Enabled = enabled.Item2;
					btnAuth.Enabled = enabled.Item3;
					btnCheckConfNum.Enabled = enabled.Item4;
					btnImportExport.Enabled = enabled.Item5;
					menuStrip1.Enabled = true;

					window.ShowDialog();
					window.Dispose();
				}
				catch (Exception)
				{
					cmbApplications.Enabled = enabled.Item1;
					cmbUsers.Enabled = enabled.Item2;
					btnAuth.Enabled = enabled.Item3;
					btnCheckConfNum.Enabled = enabled.Item4;
					btnImportExport.Enabled = enabled.Item5;
					menuStrip1.Enabled = true;

					MessageBox.Show("Something went wrong!", "iTax Client", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Reads the current token first; if that fails, the method returns without opening the
		/// dialog.
		/// </summary>
		private async void btnImportExport_Click(object sender, EventArgs e)
		{
			if (cmbUsers.SelectedIndex >= 0 && cmbApplications.SelectedIndex >= 0)
			{
				var UserId = ((StringItem)cmbUsers.SelectedItem).Value;
				var UserDisplayName = ((StringItem)cmbUsers.SelectedItem).DisplayName;
				var ApplicationName = ((StringItem)cmbApplications.SelectedItem).Value;
				var ApplicationDisplayName = ((StringItem)cmbApplications.SelectedItem).DisplayName;

				importExportWindow.UserDisplayName = UserDisplayName;
				importExportWindow.ApplicationDisaplyName = "[" + ApplicationName + "] " + ApplicationDisplayName;
				try
				{
					importExportWindow.CurrentToken = await iTaxService.ExportToken(UserId, ApplicationName);
				}
				catch (Exception)
				{
					MessageBox.Show("Something went wrong!", "iTax Client", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// NewToken is cleared before showing, so an earlier entry cannot be imported
				// again; import happens only on OK.
				importExportWindow.NewToken = string.Empty;
				importExportWindow.DialogResult = DialogResult.None;

				if (importExportWindow.ShowDialog() == DialogResult.OK)
				{

					try
					{
						await iTaxService.ImportToken(UserId, ApplicationName, importExportWindow.NewToken);
						// Cleared again after a successful import so the next opening starts
						// blank.
						importExportWindow.NewToken = string.Empty;
						MessageBox.Show("Token import completed successfully!", "iTax Client", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					catch (Exception)
					{
						MessageBox.Show("Something went wrong!", "iTax Client", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Combo box entry: ToString returns DisplayName for display, while Value keys lookups into
		/// users, matching the DisplayMember and ValueMember set on both combos.
		/// </summary>
		private class StringItem
		{
			public string DisplayName { get; set; }

			public string Value { get; set; }

			public StringItem(string name, string value)
			{
				DisplayName = name;
				Value = value;
			}

			public override string ToString()
			{
				return DisplayName;
			}
		}
	}
}
