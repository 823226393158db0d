/*
 * Builds bank transfer files from checked settlement rows and can record matching bank operations
 * in the accounting system through its FinManager. It also prints or saves release, production
 * order and label reports in a progress-bar background worker, and handles tray, navigation,
 * shortcut and tooltip events. ZapisDoPliku groups checked rows by contractor, has
 * ZapiszWierszPrzelewu append one line per transfer to a shared StringBuilder, then writes the
 * file in a format-specific encoding. Printing passes its settings from Drukowanie to
 * DrukowanieRaportow through an ordered object list. The chosen label type travels through the
 * typEtykiety field.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraReports.UI;
using Pelmeto.Utils;

using InsERT;

namespace Pelmeto
{
	/// <summary>
	/// Główny formularz programu
	/// </summary>
	public partial class FrmMain : FrmStandart
	{
		/// <summary>
		/// Used by ZapisDoPliku when it creates the bank operation for each settled payment.
		/// </summary>
		private const DokFinTypEnum TypOperacjiBankowej = (DokFinTypEnum)20;
		/// <summary>
		/// Used by ZapisDoPliku to link each new bank operation to the contractor whose IdKh is on
		/// the row.
		/// </summary>
		private const DokFinObiektTypEnum ObiektPowiazanyKontrahent = (DokFinObiektTypEnum)1;

		public delegate string ZnajdzPlikDelegate(string filtr);

		#region Funkcje zapisywania i dodawania operacji

		/// <summary>
		/// Acts only in the Zest_Rozrachunki view; in any other view it returns without doing
		/// anything. The transfer file is written before any settlement is recorded. If settlement
		/// then fails partway, the file stays on disk and the rows settled so far stay settled, and
		/// only the exception message is shown.
		/// </summary>
		private void ZapisDoPliku(en.TypZapisu typZapisu)
		{
			try
			{
				if (FlTabl == eTabl.Zest_Rozrachunki)
				{
					DataRow[] rowsChecked = (gridMain.DataSource as DataTable).Select("colCheck = 'true'");
					en.Format formatZapisu = (en.Format)lookGrid2.EditValue;
					if (rowsChecked.Length < 1)
					{
						MsgU.UwagaStandart("Brak zaznaczonych wierszy");
						return;
					}
					// mBank files are capped at 50 checked rows, counted before rows with a zero
					// amount are dropped.
					if (rowsChecked.Length > 50 && formatZapisu == en.Format.mBank)
					{
						MsgU.UwagaStandart(string.Format("Dla formatu {0} ilość prelewów ograniczona do 50", en.Get(en.Format.mBank)));
						return;
					}

					// The settings row with id 1 holds the last used path and the product whose
					// FinManager does the settling.
					string query = string.Format("SELECT * FROM {0} WHERE {1} = 1", eTabl.Zzzqa_Eip_Ustawienia, t.us.UsId);
					DataRow conf = MsSqlU.ExeComToDataRow(query);
					FileInfo fileInfo = null;
					// An empty or malformed stored path makes FileInfo throw; the dialog then just
					// opens without a suggested name or folder.
					try
					{
						fileInfo = new FileInfo(conf[t.us.UsKatalog.ToString()].ToString());
					}
					catch { }

					using (SaveFileDialog sfd = new SaveFileDialog())
					{
						sfd.Filter = en.GetFileFilter(formatZapisu);
						if (fileInfo != null)
						{
							if (Directory.Exists(fileInfo.DirectoryName))
								sfd.InitialDirectory = fileInfo.DirectoryName;
							sfd.FileName = fileInfo.Name;
						}
						if (sfd.ShowDialog() == DialogResult.OK)
						{
							#region Uzupełnienie podstawowych danych płatności

							string filePath = sfd.FileName;

							FinManager finm = null;
							// isNext stays false when the user wants settling but the selected
							// product's object is null; then nothing is saved, written or settled.
							bool isNext = false;
							if (MsgU.PytanieStandart("Czy rozliczyć rozrachunki") == DialogResult.Yes)
							{
								if ((ProduktEnum)conf[t.us.UsSferaProdukt.ToString()] == ProduktEnum.gtaProduktSubiekt)
								{
									if (Sfera.Subiekt != null)
									{
										finm = Sfera.Subiekt.FinManager;
										isNext = true;
									}
								}
								else
								{
									if (SferaU.Rewizor != null)
									{
										finm = SferaU.Rewizor.FinManager;
										isNext = true;
									}
								}
							}
							else isNext = true;

							if (isNext)
							{
								// The chosen path is stored back into the settings row so the next
								// export suggests it.
								query = string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = 1", eTabl.Zzzqa_Eip_Ustawienia, t.us.UsKatalog, kU.s(filePath), t.us.UsId);
								MsSqlU.ExeCom(query);
							
								// The payer's account comes from the row selected in lookGrid3,
								// and its Id is reused later as the bank account for each
								// operation.
								int IdBankAc = (lookGrid3.GetSelectedDataRow() as DataRowView).Row.Field<int>("Id");
								DaneDoPrzelewu daneRealizator = new DaneDoPrzelewu()
								{
									NrKonta = (lookGrid3.GetSelectedDataRow() as DataRowView).Row["Numer"].ToString()
								};
								StringBuilder sbPlik = new StringBuilder();

								//Sprawdzanie czy zapisujemy w formacie BZWBK24 i tworzenie rekordu startowego dla nagłówków przelewów
								#region Dane do przelewu

								query = string.Format("SELECT {0}, {1}, {2}, {3} FROM {4} WHERE {5} = 1 AND {6} = 8", gtU.adr.Nazwa, gtU.adr.Ulica, gtU.adr.NrSeryjny, gtU.adr.Wojewodztwo, gtU.na.Adr_Adresy, gtU.adr.knt_numer, gtU.adr.adr_TypAdresu);
								// ExeComToDataRow must return a row here; the payer's name,
								// street, postal code and town fill the payer half of every
								// transfer line.
								DataRow realizatorTmp = MsSqlU.ExeComToDataRow(query);
								daneRealizator.Nazwa = realizatorTmp[gtU.adr.Nazwa.ToString()].ToString();
								daneRealizator.Adres = realizatorTmp[gtU.adr.Ulica.ToString()].ToString();
								daneRealizator.KodPocztowy = realizatorTmp[gtU.adr.NrSeryjny.ToString()].ToString();
								daneRealizator.Miejscowosc = realizatorTmp[gtU.adr.Wojewodztwo.ToString()].ToString();

								// BZWBK24 output always gets a .txt extension and starts with a
								// fixed header line before any transfer lines.
								if (formatZapisu == en.Format.BZWBK24)
								{
									if (!filePath.EndsWith(".txt")) filePath += ".txt";
									sbPlik.Append("3220106|1\r\n");
								}
								#endregion

								//Tworzenie wierszy przelewów dla każdego kontrahenta
								foreach (var item in rowsChecked.GroupBy(x => x["IdKh"]))
								{
									System.Data.DataTable trans = item.CopyToDataTable();
									DaneDoPrzelewu daneKh = new DaneDoPrzelewu();
									// The contractor's account number is looked up from the value
									// in the first row of the group, so all rows of one contractor
									// share that first row's account and address.
									query = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", gtU.rb.Numer, gtU.na.Ban_Rachunki, gtU.rb.KnbLp, trans.Rows[0]["Nr konta bankowego"]);
									daneKh.NrKonta = MsSqlU.ExeComToString(query);
									daneKh.Nazwa = trans.Rows[0]["Nazwa kontrahenta"].ToString();
									daneKh.Miejscowosc = trans.Rows[0][gtU.adr.Wojewodztwo.ToString()].ToString();
									daneKh.Adres = trans.Rows[0][gtU.adr.Ulica.ToString()].ToString();
									daneKh.KodPocztowy = trans.Rows[0][gtU.adr.NrSeryjny.ToString()].ToString();

									// One transfer per settlement. The title is the text box value
									// followed by the settlement number.
									if (typZapisu == en.TypZapisu.Pojedynczo)
									{
										foreach (DataRow row in trans.Rows)
										{
											decimal kwota = (decimal)row[en.Get(en.Rozrachunki.KwotaPrzelewu)];
											if (kwota > 0)
											{
												string wartoscTytulemu = txtGrid1.Text + " " + row[en.Get(en.Rozrachunki.Nr)];
												ZapiszWierszPrzelewu(formatZapisu, daneRealizator, daneKh, wartoscTytulemu, kwota, sbPlik);
											}
										}
									}
									else
									{
										string wartoscTytulemu = txtGrid1.Text;
										decimal wartoscKwoty = 0;
										// Stays true when every row of the group has a
										// non-positive amount, so no line is written for that
										// contractor.
										bool isNotTransfer = true;
										foreach (DataRow row in trans.Rows)
										{
											decimal kwota = (decimal)row[en.Get(en.Rozrachunki.KwotaPrzelewu)];
											if (kwota > 0)
											{
												isNotTransfer = false;
												string tryPrz = wartoscTytulemu + " " + row[en.Get(en.Rozrachunki.Nr)];
												if (tryPrz.Length > 140)
												{
													ZapiszWierszPrzelewu(formatZapisu, daneRealizator, daneKh, wartoscTytulemu, wartoscKwoty, sbPlik);

													wartoscTytulemu = txtGrid1.Text + " " + row[en.Get(en.Rozrachunki.Nr)];
													wartoscKwoty = kwota;
												}
												else
												{
													wartoscTytulemu = tryPrz;
													wartoscKwoty += kwota;
												}
											}
										}
										if (!isNotTransfer)
										{
											ZapiszWierszPrzelewu(formatZapisu, daneRealizator, daneKh, wartoscTytulemu, wartoscKwoty, sbPlik);
										}
									}
								}

								// Each format uses its own encoding. A format outside these four
								// writes no file, although settlement still proceeds.
								switch (formatZapisu)
								{
									case en.Format.IPKOBiznes:
										File.WriteAllText(filePath, sbPlik.ToString(), Encoding.GetEncoding("ISO-8859-2"));
										break;
									case en.Format.BZWBK24:
										File.WriteAllText(filePath, sbPlik.ToString(), Encoding.GetEncoding("Windows-1250"));
										break;
									case en.Format.mBank:
										File.WriteAllText(filePath, sbPlik.ToString(), Encoding.GetEncoding("UTF-8"));
										break;
									case en.Format.AliorBank:
										File.WriteAllText(filePath, sbPlik.ToString(), Encoding.GetEncoding("Windows-1250"));
										break;
								}
								// finm is non-null only when the user agreed to settle and the
								// product's object existed.
								if (finm != null)
								{
									foreach (DataRow row in rowsChecked)
									{
										decimal kwota = (decimal)row[en.Get(en.Rozrachunki.KwotaPrzelewu)];
										if (kwota > 0)
										{
											decimal kwotaPozostala = (decimal)row[en.Get(en.Rozrachunki.KwotaPozostala)];
											FinDokument finDanego = finm.WczytajDokument(row["Id"]);
											FinDokument finBank = null;
											try
											{
												finBank = finm.DodajOperacjeBankowa(TypOperacjiBankowej, IdBankAc);
												finBank.Data = DateTime.Today;
												finBank.ObiektPowiazanyWstaw(ObiektPowiazanyKontrahent, (int)row["IdKh"]);
												finBank.WartoscPoczatkowaWaluta = kwota;
												// The settled amount is capped at the remaining
												// balance: a transfer of 120 against 100 remaining
												// settles 100. The operation's value itself stays at
												// 120.
												if (kwota > kwotaPozostala) finBank.Rozliczenia.Rozlicz(finDanego, kwotaPozostala);
												else finBank.Rozliczenia.Rozlicz(finDanego, kwota);
												finBank.Tytulem = finBank.GenerujTytul();
												finBank.Zapisz();
											}
											finally
											{
												if (finBank != null) finBank.Zamknij();
												finDanego.Zamknij();
											}
										}
									}
									// Refreshes the grid only after settling, so the remaining
									// amounts shown match the new state.
									OdswierzWidok(true, true);
								}
							}
							#endregion
						}
					}
				}
			}
			catch (Exception exe)
			{
				MsgU.ErrorStandart(exe.Message);
			}
		}

		/// <summary>
		/// Dispatches to the Eksport writer for the format. Any other format appends nothing to
		/// sbPlik.
		/// </summary>
		private void ZapiszWierszPrzelewu(en.Format format, DaneDoPrzelewu danePd, DaneDoPrzelewu daneKh, string tytulem, decimal kwota, StringBuilder sbPlik)
		{
			switch (format)
			{
				case en.Format.IPKOBiznes:
					Eksport.DodajWierszIpko(danePd, daneKh, tytulem, kwota, sbPlik);
					break;
				case en.Format.BZWBK24:
					Eksport.DodajWierszBZWBK24(danePd, daneKh, tytulem, kwota, sbPlik);
					break;
				case en.Format.mBank:
					Eksport.ZapiszWierszMbank(danePd, daneKh, tytulem, kwota, sbPlik);
					break;
				case en.Format.AliorBank:
					Eksport.ZapiszWierszAliorBank(danePd, daneKh, tytulem, kwota, sbPlik);
					break;
			}
		}
		#endregion

		#region Funkcje drukowania

		private void llblDrukuj_OpenLink(object sender, OpenLinkEventArgs e)
		{
			try
			{
				// Printing from this link works only in the release and production order views;
				// other views ignore the click.
				switch (this.FlTabl)
				{
					case eTabl.Zzzqa_Ama_WydanieZewn:
						DataRow[] rowsChecked = (gridMain.DataSource as DataTable).Select("colCheck = 1");
						if (rowsChecked.Length > 0)
						{
							Drukowanie(rowsChecked, eDruk.WydanieZewn, string.Empty);
						}
						else MsgU.UwagaStandart("Brak zaznaczonych wierszy");
						break;
					case eTabl.Zzzqa_Ama_ZlecProd:
						rowsChecked = (gridMain.DataSource as DataTable).Select("colCheck = 1");
						if (rowsChecked.Length > 0)
						{
							Drukowanie(rowsChecked, eDruk.Zlecenie, string.Empty);
						}
						else MsgU.UwagaStandart("Brak zaznaczonych wierszy");
						break;
				}
			}
			catch (Exception exe)
			{
				MsgU.ErrorStandart(exe.Message);
			}
		}

		/// <summary>
		/// Set by drukujEtykiety_Click just before Drukowanie and read by DrukowanieRaportow on the
		/// worker, so it must be assigned before the label print starts.
		/// </summary>
		private en.TypEtykiety typEtykiety;

		private void drukujEtykiety_Click(object sender, EventArgs e)
		{
			DataRow[] rowsChecked = (gridMain.DataSource as DataTable).Select("colCheck = 1");
			if (rowsChecked.Length == 0) MsgU.UwagaStandart("Brak zaznaczonych wierszy");
			else using (FrmWyborTypuDrukuEtykiet frm = new FrmWyborTypuDrukuEtykiet())
				if (frm.ShowDialog() == DialogResult.OK)
				{
					typEtykiety = frm.TypEtykiety;
					Drukowanie(rowsChecked, eDruk.ZlecenieNaklejka, string.Empty);
				}
		}

		/// <summary>
		/// Funkcja przeprowadza działania wg podanych kryteriów
		/// </summary>
		private void Drukowanie(DataRow[] rowsChecked, eDruk typDruku, string pracownik)
		{
			//Pobieranie ustawień programu
			string query = string.Format("SELECT * FROM {0} WHERE {1} = 1", eTabl.Zzzqa_Eip_Ustawienia, t.us.UsId);
			DataRow conf = MsSqlU.ExeComToDataRow(query);
			string formTitle = "Wybierz sposób druku wydania zewnętrznego";
			// The same dialog serves all three print types; only the title text changes.
			if(typDruku == eDruk.Zlecenie)
				formTitle = "Wybierz sposób druku zlecenia produkcyjnego";
			else if (typDruku == eDruk.ZlecenieNaklejka)
				formTitle = "Wybierz sposób druku etykiet do zlecenia produkcyjnego";
			FrmSposobDruku frmSd = new FrmSposobDruku(formTitle, "", "Otwórz katalog po zapisaniu plików", true, true, 2);
			if (frmSd.ShowDialog() == DialogResult.OK)
			{
				bool flNeedFolder = true;
				string path = string.Empty;
				// The saving modes need a target folder. Cancelling the folder dialog cancels
				// printing.
				if (frmSd.SposobDruku >= enu.SposobDruku.ZapiszPdf)
				{
					using (FolderBrowserDialog fBD = new FolderBrowserDialog())
					{
						fBD.SelectedPath = conf[t.us.UsKatalog.ToString()].ToString();
						fBD.Description = "Wybierz folder w którym będą zapisane pliki";
						if (fBD.ShowDialog() == DialogResult.OK)
						{
							path = fBD.SelectedPath;
							//Zapisywanie ścieżki do bazy w przypadku zmiany
							query = string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = 1", eTabl.Zzzqa_Eip_Ustawienia, t.us.UsKatalog, kU.s(fBD.SelectedPath), t.us.UsId);
							MsSqlU.ExeCom(query);
						}
						else flNeedFolder = false;
					}
				}
				if (flNeedFolder)
				{
					formTitle = "Drukowanie wydań zewnętrznych";
					if (typDruku == eDruk.Zlecenie)
						formTitle = "Drukowanie zleceń produkcyjnych";
					else if (typDruku == eDruk.ZlecenieNaklejka)
						formTitle = "Drukowanie etykiet do zleceń produkcyjnych";
					FrmPasekPostepu fPP = new FrmPasekPostepu(formTitle);
					// The order of these items must match the indexes read back in
					// DrukowanieRaportow, 0 through 6.
					fPP.Worker.ListaObiektow.Add(rowsChecked);
					fPP.Worker.ListaObiektow.Add(path);
					fPP.Worker.ListaObiektow.Add(frmSd.SposobDruku);
					fPP.Worker.ListaObiektow.Add(typDruku);
					fPP.Worker.ListaObiektow.Add(pracownik);
					fPP.Worker.ListaObiektow.Add(frmSd.NiePytaj);
					fPP.Worker.ListaObiektow.Add(frmSd.IloscKopii);

					fPP.Worker.DoWork += DrukowanieRaportow;

					// DoWork is attached to this worker only, and the modal progress form blocks
					// until the printing it runs is over.
					fPP.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Unpacks the list in the order Drukowanie built it; a change in either method's order
		/// breaks the casts here.
		/// </summary>
		private void DrukowanieRaportow(object sender, DoWorkEventArgs e)
		{
			WorkerPasek workerPasek = sender as WorkerPasek;
			DataRow[] rowsChecked = workerPasek.ListaObiektow[0] as DataRow[];
			string path = (string)workerPasek.ListaObiektow[1];
			enu.SposobDruku sposobDruku = (enu.SposobDruku)workerPasek.ListaObiektow[2];
			eDruk typDruku = (eDruk)workerPasek.ListaObiektow[3];
			string pracownik = (string)workerPasek.ListaObiektow[4];
			
			bool niePytaj = (bool)workerPasek.ListaObiektow[5];
			int iloscKopii = (int)workerPasek.ListaObiektow[6];

			// p moves by two per row, once before and once after printing, so progress reaches 100
			// percent after the last row. With 4 rows, the second row reports (3/2)+1 = 2 as its
			// number and 37, then 50 percent.
			int p = 0;
			foreach (DataRow row in rowsChecked)
			{
				// An error on one row is shown and the loop goes on to the next row.
				try
				{
					string displayMess = "Wydanie zewnętrzne ";
					if (typDruku == eDruk.Zlecenie) displayMess = "Zlecenie produkcyjne ";
					else if (typDruku == eDruk.ZlecenieNaklejka) displayMess = "Etykiety do zlecenia produkcyjnego ";
					displayMess += 
						string.Format("{0} z {1}: {2}", (p += 1) / 2 + 1, rowsChecked.Length, row[t.Get(t.zp.ZpNumerPelny)]);
					workerPasek.ReportProgress(p * 50 / rowsChecked.Length, displayMess);

					XtraReport raport = null;
					if (typDruku == eDruk.WydanieZewn)
					{
						// Produces copies 1 through iloscKopii inclusive, passing each copy number
						// to the report. A count of 0 prints nothing.
						for (int i = 1; !(i > iloscKopii); i++)
						{
							raport = new RepWydanieZewn((int)row["Id"], i);
							Report0.Drukowanie(raport, sposobDruku, path, raport.DisplayName, false, this);
						}
					}
					else if (typDruku == eDruk.Zlecenie)
					{
						for (int i = 1; !(i > iloscKopii); i++)
						{
							raport = new RepZlecProd((int)row["Id"], i);
							Report0.Drukowanie(raport, sposobDruku, path, raport.DisplayName, false, this);
						}
					}
					else if (typDruku == eDruk.ZlecenieNaklejka)
					{
						// Labels are printed one per item of the order, with the type chosen
						// earlier; the copy count is not used here.
						string sqlZpInfo = string.Format("SELECT {0} AS 'Id', {1} FROM {2} WHERE {3} = {4}", t.zpi.ZpiId, t.zpi.ZpiIlosc, eTabl.Zzzqa_Ama_ZlecProdItem, t.zpi.ZpiIdZlecProd, row["Id"]);
						DataTable dtZlecInfo = MsSqlU.ExeComToDataTable(sqlZpInfo);
						foreach(DataRow rowLabel in dtZlecInfo.Rows)
						{
							raport = new RepZlecenieEtykieta((int)rowLabel["Id"], typEtykiety);
							Report0.Drukowanie(raport, sposobDruku, path, raport.DisplayName, false, this);
						}
					}
					workerPasek.ReportProgress(++p * 50 / rowsChecked.Length, displayMess + " - wydrukowano");
				}
				catch(Exception exe)
				{
					MsgU.ErrorSfera(exe);
				}
			}
			// Opens the target folder in the shell only for the saving modes, and only when the
			// dialog's flag was set.
			if (sposobDruku >= enu.SposobDruku.ZapiszPdf && niePytaj)
				System.Diagnostics.Process.Start(path);
		}

		#endregion

		#region Zdarzenia kontrolek

		/// <summary>
		/// The timer is stopped first so the dialog appears only once. Closing it with anything
		/// other than OK ends the whole process.
		/// </summary>
		private void te_Tick(object sender, EventArgs e)
		{
			(sender as System.Windows.Forms.Timer).Stop();
			FrmInfo fI_upd = new FrmInfo((sender as System.Windows.Forms.Timer).Tag.ToString());
			if (fI_upd.ShowDialog() != DialogResult.OK)
				System.Environment.Exit(0);
		}

		private void filtr_EditValueChanged(object sender, EventArgs e)
		{
			// flToGrid lets code change filters without a refresh for each change. Selecting the
			// sender keeps focus on the edited filter after the grid reloads.
			if (flToGrid) OdswierzWidok(true,true);
			(sender as Control).Select();
		}

		private void nbWidRozrachunki_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			// These navigation handlers only assign FlTabl or call a settings routine.
			FlTabl = eTabl.Zest_Rozrachunki;
		}

		private void nbWidZlecProd_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			FlTabl = eTabl.Zzzqa_Ama_ZlecProd;
		}

		private void nbWidWydanieZewn_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			FlTabl = eTabl.Zzzqa_Ama_WydanieZewn;
		}

		private void nbWidDziennik_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			FlTabl = eTabl.Zzzqa_Ama_Dziennik;
		}

		private void nbUstParPolacz_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			ustParPolacz_ItemClick();
		}

		private void nbUstOpcje_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			ustOpcje_ItemClick();
		}

		private void nbUstUprawnienia_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			FlTabl = eTabl.Zzzqa_Ama_Uprawnienia;
		}

		private void bbUstSkrotParPolacz_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				using (SaveFileDialog sfd_save = new SaveFileDialog())
				{
					sfd_save.Filter = "Skrót (*.lnk)|*.lnk";
					sfd_save.FileName = Application.ProductName;
					if (sfd_save.ShowDialog() == DialogResult.OK)
					{
						// The shortcut carries the current connection settings as command-line
						// arguments.
						ShortcutManager.CreateShortcut(sfd_save.FileName,
						Application.ExecutablePath, SaverConfigU.ConfigToArgsString());
					}
				}
			}
			catch (Exception exe)
			{
				MsgU.ErrorStandart(exe.Message);
			}
		}

		private void bbUstSkrotPlikConfig_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (SaveFileDialog sfd_save = new SaveFileDialog())
			{
				sfd_save.Filter = "Skrót (*.lnk)|*.lnk";
				sfd_save.FileName = Application.ProductName;
				if (sfd_save.ShowDialog() == DialogResult.OK)
				{
					// This shortcut instead points to the config file by name, with the whole
					// key=value pair quoted so a path with spaces stays one argument.
					ShortcutManager.CreateShortcut(sfd_save.FileName,
						Application.ExecutablePath,
						"\"" + enu.eArgKeys.Plik + "=" + SaverConfigU.FileName + "\"");
				}
			}
		}

		//Funkcje obsługi widzialności formularza w trayu systemowym
		private void notifyIcon1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					Show();
					// Setting TopMost on and then off brings the window to the front without
					// leaving it always on top.
					TopMost = true;
					TopMost = false;
					Activate();
				}
		}

		private void FrmMain_Shown(object sender, EventArgs e)
		{
			// When the tray icon is shown, the form starts hidden and is restored by a left click
			// on the icon.
			if (notifyIcon1.Visible)
			{
				Hide();
			}
		}

		private void mnuTrayWyjscie_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void FrmMain_Resize(object sender, EventArgs e)
		{
			// Minimizing hides the form only when the tray icon is visible, so it can still be
			// restored.
			if (notifyIcon1.Visible)
				if (this.WindowState == FormWindowState.Minimized)
				{
					Hide();
				}
		}

		//Podawanie komentarza flagi w tooltipie
		private void defaultToolTipController1_DefaultController_GetActiveObjectInfo(
			object sender,
			ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			// This return happens before the try, so tooltips of other controls keep their
			// original info.
			if (e.SelectedControl != gridMain) return;
			ToolTipControlInfo info = null;
			try
			{
				GridView view = gridMain.GetViewAt(e.ControlMousePosition) as GridView;
				// This return still runs the finally, which sets e.Info to null and shows no
				// tooltip.
				if (view == null) return;
				DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);
				if (hitInfo.InRowCell)
				{
					if (hitInfo.Column.FieldName == "Flaga")
					{
						// A cell in the Flaga column shows the text of the same row's Flaga
						// komentarz column; other cells keep the default tooltip.
						info = new ToolTipControlInfo(new DevExpress.XtraGrid.Views.Base.CellToolTipInfo(hitInfo.RowHandle, hitInfo.Column, "cell"), 
							mainView.GetRowCellDisplayText(hitInfo.RowHandle, "Flaga komentarz"));
					}
					else
					{
						info = e.Info;
					}
				}
				else
				{
					info = e.Info;
				}
			}
			finally
			{
				e.Info = info;
			}
		}
		#endregion

		private void lookGrid1_EditValueChanging(object sender, ChangingEventArgs e)
		{
			// flToGrid is cleared so that handlers checking it skip the grid refresh while
			// lookGrid2 is being reset here.
			bool oldToGrid = flToGrid;
			flToGrid = false;
			try
			{
				if (FlTabl == eTabl.Zzzqa_Ama_ZlecProd)
				{
					bool flEnabled = false;
					// Only an int value equal to Ciecie enables lookGrid2; null or any other value
					// disables it and resets it to 0.
					if (e.NewValue is int)
					{
						if ((en.RodzajUslugi)e.NewValue == en.RodzajUslugi.Ciecie)
						{
							lookGrid2.Enabled = true;
							flEnabled = true;
						}
					}
					if (!flEnabled)
					{
						lookGrid2.Enabled = false;
						lookGrid2.EditValue = 0;
					}
					lblComboGrid2.Enabled = lookGrid2.Enabled;
				}
			}
			catch (Exception exe)
			{
				MsgU.ErrorStandart(exe.Message);
			}
			// Restored after the catch, so an error does not leave grid refreshing switched off.
			flToGrid = oldToGrid;
		}
	}
}
