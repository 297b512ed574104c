/*
 * Downloads timestamped card records from panels over TCP, turns them into text lines in listBox5,
 * then exports card numbers to a text file and a SQL CE table. btndatalarigoruntule_Click resets
 * the shared state and starts timer5, whose ticks walk the rows of dataGridView1 one panel at a
 * time. Each tick fills the 9-byte request in ethtx9, calls no(1), reads the reply from bytes, and
 * appends its 16-byte records to the data buffer. It then either stays on the same panel for the
 * next chunk or checks length and checksum and decodes. timer6_Tick runs the same chunk exchange
 * with its own completion rules, and btnkartdosyasi_Click cuts card numbers back out of those
 * lines by fixed character offsets. The fields tusaktif, aynit, nbag, datau and datasayisi carry
 * progress between ticks and clicks.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace w_panel_opr
{
	public partial class Form2 : Form
	{
		/// <summary>
		/// Each tick handles one step for the panel at index nbag. With aynit 0 it advances nbag to
		/// the next row, resets the data buffer and connects. With aynit 1, which is set after a 49
		/// reply, it skips that setup and requests the next chunk from the same panel, so records
		/// keep accumulating in data.
		/// </summary>
		private void timer5_Tick(object sender, EventArgs e)
		{
			// The bar wraps after 127 and restarts from 1, so it shows activity, not a fraction
			// done.
			this.progressBar1.Maximum = 128;
			if (this.progressBar1.Value > 127)
			{
				this.progressBar1.Value = 0;
			}
			this.progressBar1.Value++;
			bool needConnect = false;
			if (this.aynit != 1)
			{
				// For each new panel the buffer is refilled with ASCII spaces (byte 32), and
				// datau, datasayisi and chksum restart at zero, so records from one panel are not
				// mixed with the previous one.
				string blank = new string(' ', 3040000);
				this.data = Encoding.ASCII.GetBytes(blank);
				this.datau = 0u;
				this.datasayisi = 0;
				this.chksum = 0;
				this.nbag++;
				// Starting from the nbag of -1 set by the click handler, the first tick lands on
				// row 0. Once nbag reaches dataGridView2.RowCount - 1 the run ends and the timer
				// stops. One of three status messages is then chosen: dataGridView2 has a single
				// row, listBox5 gathered no lines, or neither.
				if (this.nbag >= this.dataGridView2.RowCount - 1)
				{
					this.nbag = 0;
					this.timer5.Enabled = false;
					if (this.dataGridView2.RowCount == 1)
					{
						this.listBox6.Items.Add("Bağlı panel bulunamadı");
					}
					else if (this.listBox5.Items.Count < 1)
					{
						this.listBox6.Items.Add("Listelenecek bilgi yok");
					}
					else
					{
						this.listBox6.Items.Add("İşlem tamamlandı");
					}
					this.rchmesaj.Text = "Datalar indirildi";
					this.textBox31.Text = Convert.ToString(this.listBox5.Items.Count);
					this.progressBar1.Value = 0;
					// Clearing onl and tusaktif lets btndatalarigoruntule_Click start another run.
					this.onl = 0;
					this.tusaktif = 0;
					Application.DoEvents();
					return;
				}
				// A row whose column 0 is unchecked is skipped: aynit stays 0, so the next tick
				// moves on to the following row.
				if (!Convert.ToBoolean(this.dataGridView1[0, this.nbag].Value))
				{
					if (this.turb == 0)
					{
						try
						{
							this.tcpClient[this.nbag].Close();
						}
						catch
						{
						}
					}
					this.aynit = 0;
					this.tusaktif = 0;
					this.timer5.Enabled = true;
					return;
				}
				object address = this.dataGridView1[1, this.nbag].Value;
				this.port = Convert.ToInt32(this.dataGridView1[2, this.nbag].Value);
				this.tpsonl = Convert.ToString(address);
				// With an empty address the tick returns with aynit still 0, so this row is
				// skipped as well.
				if (this.tpsonl == "")
				{
					this.timer5.Enabled = true;
					return;
				}
				this.terminalid = Convert.ToInt16(this.dataGridView1[3, this.nbag].Value);
				// A null slot in tcpClient forces a new client before Connected is ever read on
				// it.
				needConnect = this.tcpClient[this.nbag] == null;
			}
			// Each connection attempt waits at most 1000 ms. On a timeout or an exception the tick
			// logs the panel and returns without touching aynit. During setup (aynit 0) the next
			// tick goes on to the next row. Mid-download (aynit 1) it retries the same panel and
			// keeps the records already in data.
			while (needConnect || !this.tcpClient[this.nbag].Connected)
			{
				needConnect = false;
				this.tcpClient[this.nbag] = new System.Net.Sockets.TcpClient();
				try
				{
					if (!this.tcpClient[this.nbag].ConnectAsync(this.tpsonl, this.port).Wait(1000))
					{
						this.listBox6.Items.Add("Panel ID " + terminalid + " bağlantı kurulamıyor");
						this.timer5.Enabled = true;
						return;
					}
					this.tcpClient[this.nbag].ReceiveBufferSize = 516;
				}
				catch
				{
					this.listBox6.Items.Add("Panel ID " + terminalid + " bağlantı kurulamıyor");
					this.timer5.Enabled = true;
					return;
				}
			}
			byte sum = 0;
			// Request layout: byte 0 is 103, byte 1 is the chunk counter datasayisi, bytes 2-6 are
			// zero, byte 7 is the sum of bytes 0-6 modulo 256, and byte 8 is 9. With datasayisi 3
			// the checksum is (103 + 3) % 256 = 106.
			this.ethtx9[0] = 103;
			this.ethtx9[1] = this.datasayisi;
			this.ethtx9[2] = 0;
			this.ethtx9[3] = 0;
			this.ethtx9[4] = 0;
			this.ethtx9[5] = 0;
			this.ethtx9[6] = 0;
			this.ethtx9[8] = 9;
			this.ethtx9[7] = Convert.ToByte((this.ethtx9[0] + this.ethtx9[1] + this.ethtx9[2] + this.ethtx9[3] + this.ethtx9[4] + this.ethtx9[5] + this.ethtx9[6]) % 256);
			this.no(1);
			// The reply's byte 0 decides the path: 49 means more chunks follow, 50 means this
			// chunk is the last, and any other value abandons this panel.
			if (this.bytes[0] == 49 || this.bytes[0] == 50)
			{
				// A byte 1 of 32 means the chunk holds no records. The tick then falls through to
				// closing the client and moving on.
				if (this.bytes[1] != 32)
				{
					// The reply is read in 16-byte blocks starting at offset 1 (1, 17, 33 … 513).
					// A block starting with 32 ends the data. A block starting with 64 is a
					// trailer carrying the checksum at +1 and the expected length at +2. Any other
					// block is one record, copied to data at datau.
					for (long i = 1L; i < 514L; i += 16L)
					{
						byte marker = this.bytes[i];
						if (marker == 32)
						{
							break;
						}
						if (marker == 64)
						{
							this.chksum = this.bytes[i + 1L];
							this.datauzunluk = this.bytes[i + 2L];
							break;
						}
						this.data[this.datau] = this.bytes[i];
						this.datau += 1u;
						this.data[this.datau] = this.bytes[i + 1L];
						this.datau += 1u;
						this.data[this.datau] = this.bytes[i + 2L];
						this.datau += 1u;
						this.data[this.datau] = this.bytes[i + 3L];
						this.datau += 1u;
						this.data[this.datau] = this.bytes[i + 4L];
						this.datau += 1u;
						this.data[this.datau] = this.bytes[i + 5L];
						this.datau += 1u;
						this.data[this.datau] = this.bytes[i + 6L];
						this.datau += 1u;
						this.data[this.datau] = this.bytes[i + 7L];
						this.datau += 1u;
						this.data[this.datau] = this.bytes[i + 8L];
						this.datau += 1u;
						this.data[this.datau] = this.bytes[i + 9L];
						this.datau += 1u;
						this.data[this.datau] = this.bytes[i + 10L];
						this.datau += 1u;
						this.data[this.datau] = this.bytes[i + 11L];
						this.datau += 1u;
						this.data[this.datau] = this.bytes[i + 12L];
						this.datau += 1u;
						this.data[this.datau] = this.bytes[i + 13L];
						this.datau += 1u;
						this.data[this.datau] = this.bytes[i + 14L];
						this.datau += 1u;
						this.data[this.datau] = this.bytes[i + 15L];
						this.datau += 1u;
					}
					// After a 49 reply the counter rises but is capped at 10, so requests carry 0,
					// 1 … 10, 10, 10. aynit 1 makes the next tick fetch the following chunk
					// without resetting data.
					if (this.bytes[0] == 49)
					{
						this.datasayisi += 1;
						if (this.datasayisi > 10)
						{
							this.datasayisi = 10;
						}
						this.timer1.Enabled = true;
						this.transferhata = 0;
						this.aynit = 1;
						this.timer5.Enabled = true;
						return;
					}
					// The trailer length is a single byte, so it is compared with datau modulo
					// 256: 30 records are 480 bytes and match a length of 224. The checksum is the
					// byte sum of data, which wraps the same way. If either check fails, the
					// records are dropped and the next panel is taken without a message.
					if (this.datauzunluk == this.datau % 256u)
					{
						sum = 0;
						for (long i = 0L; i < this.datau; i += 1L)
						{
							sum += this.data[i];
						}
						if (this.chksum == sum)
						{
							// Each 16-byte record holds day, month, two-digit year, hour, minute
							// and second in bytes 0-5, the card number in bytes 6-10, the terminal
							// in byte 11 and the reader in byte 13. A record whose day, month,
							// year and hour are all zero is not listed.
							for (long i = 0L; i < this.datau; i += 16L)
							{
								byte day = this.data[i];
								byte month = this.data[i + 1L];
								byte year = this.data[i + 2L];
								byte hour = this.data[i + 3L];
								byte minute = this.data[i + 4L];
								byte second = this.data[i + 5L];
								byte cardByte4 = this.data[i + 6L];
								byte cardByte3 = this.data[i + 7L];
								byte cardByte2 = this.data[i + 8L];
								byte cardByte1 = this.data[i + 9L];
								byte cardByte0 = this.data[i + 10L];
								byte terminal = this.data[i + 11L];
								byte reader = this.data[i + 13L];
								if (day != 0 || month != 0 || year != 0 || hour != 0)
								{
									string format = "00000";
									long part4 = cardByte4;
									part4 <<= 32;
									long part3 = cardByte3;
									part3 <<= 24;
									long part2 = cardByte2;
									part2 <<= 16;
									long part1 = cardByte1;
									part1 <<= 8;
									// The card number is bytes 6-10 as a big-endian 40-bit value.
									// For example, bytes 6..10 = 0,0,0,1,2 give 256 + 2 = 258.
									long cardNumber = part4 + part3 + part2 + part1 + cardByte0;
									// textBox32 sets how many trailing digits to keep, from 1 to
									// 13. With "4", card 123456 becomes 3456 and prints as "3456".
									// Any other text keeps the whole number, printed with the
									// five-digit minimum format.
									switch (this.textBox32.Text)
									{
									case "1":
										format = "0";
										cardNumber %= 10L;
										break;
									case "2":
										format = "00";
										cardNumber %= 100L;
										break;
									case "3":
										format = "000";
										cardNumber %= 1000L;
										break;
									case "4":
										format = "0000";
										cardNumber %= 10000L;
										break;
									case "5":
										format = "00000";
										cardNumber %= 100000L;
										break;
									case "6":
										format = "000000";
										cardNumber %= 1000000L;
										break;
									case "7":
										format = "0000000";
										cardNumber %= 10000000L;
										break;
									case "8":
										format = "00000000";
										cardNumber %= 100000000L;
										break;
									case "9":
										format = "000000000";
										cardNumber %= 1000000000L;
										break;
									case "10":
										format = "0000000000";
										cardNumber %= 10000000000L;
										break;
									case "11":
										format = "00000000000";
										cardNumber %= 100000000000L;
										break;
									case "12":
										format = "000000000000";
										cardNumber %= 1000000000000L;
										break;
									case "13":
										format = "0000000000000";
										cardNumber %= 10000000000000L;
										break;
									}
									string line;
									if (this.radioButton13.Checked)
									{
										// The layout here sets the card number's column. With
										// seconds the card starts at character 22, and without
										// them at 19. btnkartdosyasi_Click cuts the number out at
										// those offsets.
										line = string.Concat(new string[]
										{
											Convert.ToString(day).PadLeft(2, '0'),
											"-",
											Convert.ToString(month).PadLeft(2, '0'),
											"-20",
											Convert.ToString(year).PadLeft(2, '0'),
											"  ",
											Convert.ToString(hour).PadLeft(2, '0'),
											":",
											Convert.ToString(minute).PadLeft(2, '0'),
											":",
											Convert.ToString(second).PadLeft(2, '0'),
											"  ",
											cardNumber.ToString(format),
											"  ",
											Convert.ToString(reader).PadLeft(2, '0'),
											"  ",
											Convert.ToString(terminal).PadLeft(2, '0')
										});
										this.listBox5.Items.Add(line);
									}
									else
									{
										line = string.Concat(new string[]
										{
											Convert.ToString(day).PadLeft(2, '0'),
											"-",
											Convert.ToString(month).PadLeft(2, '0'),
											"-20",
											Convert.ToString(year).PadLeft(2, '0'),
											"  ",
											Convert.ToString(hour).PadLeft(2, '0'),
											":",
											Convert.ToString(minute).PadLeft(2, '0'),
											"  ",
											cardNumber.ToString(format),
											"  ",
											Convert.ToString(reader).PadLeft(2, '0'),
											"  ",
											Convert.ToString(terminal).PadLeft(2, '0')
										});
										this.listBox5.Items.Add(line);
									}
								}
							}
							this.listBox6.Items.Add("Panel ID " + terminalid + " datalar listelendi");
							this.aynit = 0;
						}
					}
				}
			}
			else
			{
				// Any other first byte abandons this panel, and the next tick moves to the
				// following row.
				if (this.turb == 0)
				{
					this.tcpClient[this.nbag].Close();
				}
				this.tusaktif = 0;
				this.aynit = 0;
				this.timer5.Enabled = true;
				return;
			}
			// Every path that finishes a panel ends here, whether its records were listed,
			// rejected or empty. The client is closed only when turb is 0, and aynit 0 makes the
			// next tick advance nbag.
			if (this.turb == 0)
			{
				try
				{
					this.tcpClient[this.nbag].Close();
				}
				catch
				{
				}
			}
			this.aynit = 0;
			this.tusaktif = 0;
			this.timer5.Enabled = true;
		}
			
		/// <summary>
		/// Starts a download run unless onl is 1 or tusaktif is already 1. nbag -1 and aynit 0 make
		/// the first timer5 tick begin setup at row 0. timer5 is enabled before those fields are
		/// set. A Windows Forms timer only ticks from the message loop, though, so no tick can run
		/// before the DoEvents call, and by then every field holds its start value.
		/// </summary>
		private void btndatalarigoruntule_Click(object sender, EventArgs e)
		{
			if (this.onl == 1)
			{
				return;
			}
			if (this.tusaktif == 0)
			{
				this.listBox5.Items.Clear();
				this.listBox7.Items.Clear();
				this.listBox6.Items.Clear();
				this.transferhata = 0;
				this.tusaktif = 1;
				this.timer2.Enabled = false;
				this.progressBar1.Maximum = 128;
				this.progressBar1.Value = 0;
				this.rchmesaj.Text = "Datalar indiriliyor";
				this.timer1.Enabled = true;
				this.rchmesaj.Visible = true;
				this.mesajsayac = 0;
				this.timer5.Enabled = true;
				this.datasayisi = 0;
				Message.Beep(700, 10);
				this.listBox5.Items.Clear();
				this.listBox7.Items.Clear();
				this.listBox6.Items.Clear();
				this.aynit = 0;
				this.nbag = -1;
				Application.DoEvents();
				// Both paths must end in a backslash so file names can be added straight on.
				if (!this.textBox33.Text.EndsWith("\\"))
				{
					this.textBox33.Text += "\\";
				}
				if (!this.textBox34.Text.EndsWith("\\"))
				{
					this.textBox34.Text += "\\";
				}
			}
		}
			
		/// <summary>
		/// A click while tusaktif is 1 only clears the flag and returns. Otherwise the card number
		/// is cut out of each listBox5 line at offset 22 or 19, with its length taken from
		/// textBox32. It is then appended to kartlar.txt unless a line with the same first field
		/// already exists.
		/// </summary>
		private void btnkartdosyasi_Click(object sender, EventArgs e)
		{
			if (this.tusaktif == 1)
			{
				this.tusaktif = 0;
				return;
			}
			this.tusaktif = 1;
			string directoryPath = this.directorym + "kartlar.txt";
			this.progressBar1.Value = 0;
			for (int i = 0; i < this.listBox5.Items.Count; i++)
			{
				this.progressBar1.Maximum = this.listBox5.Items.Count;
				this.progressBar1.Value++;
				string card = Convert.ToString(this.listBox5.Items[i]);
				if (this.radioButton13.Checked)
				{
					// Offsets 22 and 19 match the two listBox5 layouts built in timer5_Tick. The
					// length comes from textBox32.
					card = card.Substring(22, Convert.ToInt16(this.textBox32.Text));
				}
				else
				{
					card = card.Substring(19, Convert.ToInt16(this.textBox32.Text));
				}
				if (card != "")
				{
					// Short numbers get leading zeros up to four characters, so "12" becomes
					// "0012".
					while (card.Length < 4)
					{
						card = "0" + card;
					}
					// The file is read again for every card, so a card appended earlier in this
					// same loop is found and not written twice. Only the trimmed text before the
					// first ';' is compared.
					if (!File.Exists(directoryPath))
					{
						StreamWriter streamWriter = File.AppendText(directoryPath);
						string row = card + "; ; ; ; ; ; ; ; ; ; ; ; ;";
						streamWriter.WriteLine(row);
						streamWriter.Close();
					}
					else
					{
						StreamReader streamReader = new StreamReader(directoryPath);
						bool exists = false;
						while (streamReader.Peek() >= 0)
						{
							string line = streamReader.ReadLine();
							string[] fields = line.Split(new char[]
							{
								';'
							});
							string existing = fields[0].Trim();
							if (existing == card)
							{
								exists = true;
								break;
							}
						}
						streamReader.Close();
						if (!exists)
						{
							StreamWriter streamWriter = File.AppendText(directoryPath);
							string row = card + "; ; ; ; ; ; ; ; ; ; ; ; ;";
							streamWriter.WriteLine(row);
							streamWriter.Close();
						}
					}
				}
			}
			// Each listBox7 entry is read in the 13-digit layout timer6_Tick builds: date and time
			// in the first 20 characters, then the card at offset 22. kart is all 13 digits, and
			// kartNo is its last textBox32 digits; with 5 the cut is Substring(30, 5).
			using (SqlCeConnection sqlCeConnection = new SqlCeConnection(this.conString))
			{
				sqlCeConnection.Open();
				for (int j = 0; j < this.listBox7.Items.Count; j++)
				{
					string entry = Convert.ToString(this.listBox7.Items[j]);
					if (entry != "")
					{
						long kartNo = Convert.ToInt64(entry.Substring(22 + (13 - Convert.ToInt16(this.textBox32.Text)), Convert.ToInt16(this.textBox32.Text)));
						long kart = Convert.ToInt64(entry.Substring(22, 13));
						DateTime girisTarih;
						// An entry whose date does not parse in the form "dd-MM-yyyy  HH:mm:ss" is
						// skipped. An insert that raises SqlCeException is ignored, and the loop
						// goes on with the next entry.
						try
						{
							girisTarih = DateTime.ParseExact(entry.Substring(0, 20), "dd-MM-yyyy  HH:mm:ss", this.culture);
						}
						catch
						{
							continue;
						}

						using (SqlCeCommand sqlCeCommand = new SqlCeCommand("INSERT INTO kartlar(kartno,giris_tarih,kart,hesap) VALUES (@kartno,@giris_tarih,@kart,@hesap )", sqlCeConnection))
						{
							sqlCeCommand.Parameters.AddWithValue("@kartno", kartNo);
							sqlCeCommand.Parameters.AddWithValue("@giris_tarih", girisTarih);
							sqlCeCommand.Parameters.AddWithValue("@kart", kart);
							sqlCeCommand.Parameters.AddWithValue("@hesap", "0");
							try
							{
								sqlCeCommand.ExecuteNonQuery();
							}
							catch (SqlCeException)
							{
							}
						}
					}
				}
				sqlCeConnection.Close();
			}
			this.rchmesaj.Text = "Yeni kartlar dosyaya eklendi";
			this.timer1.Enabled = true;
			this.rchmesaj.Visible = true;
			this.mesajsayac = 0;
			this.tusaktif = 0;
			this.progressBar1.Value = 0;
			this.tusaktif = 0;
		}

		private void btndatalarikaydet_MouseDown(object sender, MouseEventArgs e)
		{
		}
		private void btndatalarigoruntule_MouseDown(object sender, MouseEventArgs e)
		{
		}
		
		/// <summary>
		/// Runs one chunk exchange per tick, sending byte 2 as 1 instead of the 0 used by
		/// timer5_Tick. It disables itself first and re-enables only after a 49 reply, so the ticks
		/// stop unless more chunks are reported. It keeps appending to data at datau without
		/// resetting, so data, datau and datasayisi must hold their start values before the first
		/// tick.
		/// </summary>
		private void timer6_Tick(object sender, EventArgs e)
		{
			this.timer6.Enabled = false;
			byte sum = 0;
			this.ethtx9[0] = 103;
			this.ethtx9[1] = this.datasayisi;
			this.ethtx9[2] = 1;
			this.ethtx9[3] = 0;
			this.ethtx9[4] = 0;
			this.ethtx9[5] = 0;
			this.ethtx9[6] = 0;
			this.ethtx9[8] = 9;
			// The request checksum works as in timer5_Tick. With byte 2 set to 1 it comes to (104
			// + datasayisi) % 256.
			this.ethtx9[7] = Convert.ToByte((this.ethtx9[0] + this.ethtx9[1] + this.ethtx9[2] + this.ethtx9[3] + this.ethtx9[4] + this.ethtx9[5] + this.ethtx9[6]) % 256);
			this.no(1);
			if ((this.bytes[0] == 49 || this.bytes[0] == 50) && this.bytes[1] != 32)
			{
				this.progressBar1.Value++;
				this.progressBar1.Maximum = 128;
				if (this.progressBar1.Value > 127)
				{
					this.progressBar1.Value = 0;
				}
				for (long i = 1L; i < 514L; i += 16L)
				{
					byte marker = this.bytes[i];
					if (marker == 32)
					{
						break;
					}
					if (marker == 64)
					{
						this.chksum = this.bytes[i + 1L];
						this.datauzunluk = this.bytes[i + 2L];
						break;
					}
					this.data[this.datau] = this.bytes[i];
					this.datau += 1u;
					this.data[this.datau] = this.bytes[i + 1L];
					this.datau += 1u;
					this.data[this.datau] = this.bytes[i + 2L];
					this.datau += 1u;
					this.data[this.datau] = this.bytes[i + 3L];
					this.datau += 1u;
					this.data[this.datau] = this.bytes[i + 4L];
					this.datau += 1u;
					this.data[this.datau] = this.bytes[i + 5L];
					this.datau += 1u;
					this.data[this.datau] = this.bytes[i + 6L];
					this.datau += 1u;
					this.data[this.datau] = this.bytes[i + 7L];
					this.datau += 1u;
					this.data[this.datau] = this.bytes[i + 8L];
					this.datau += 1u;
					this.data[this.datau] = this.bytes[i + 9L];
					this.datau += 1u;
					this.data[this.datau] = this.bytes[i + 10L];
					this.datau += 1u;
					this.data[this.datau] = this.bytes[i + 11L];
					this.datau += 1u;
					this.data[this.datau] = this.bytes[i + 12L];
					this.datau += 1u;
					this.data[this.datau] = this.bytes[i + 13L];
					this.datau += 1u;
					this.data[this.datau] = this.bytes[i + 14L];
					this.datau += 1u;
					this.data[this.datau] = this.bytes[i + 15L];
					this.datau += 1u;
				}
				if (this.bytes[0] == 49)
				{
					this.datasayisi += 1;
					if (this.datasayisi > 10)
					{
						this.datasayisi = 10;
					}
					// yuzdes counts chunks. Every 40 chunks yuzde rises by one, and it is shown as
					// a percentage only once it passes 5.
					this.yuzdes += 1;
					if (this.yuzdes > 39)
					{
						this.yuzdes = 0;
						this.yuzde++;
						if (!this.rchmesaj.Visible)
						{
							this.rchmesaj.Visible = true;
						}
						if (this.yuzde > 5)
						{
							this.rchmesaj.Text = this.yuzde + " %";
						}
					}
					this.timer6.Enabled = true;
					this.transferhata = 0;
					return;
				}
				// Once datau reaches 2,047,000 bytes, both the length check and the checksum check
				// are bypassed and the collected records are decoded anyway.
				if (this.datauzunluk == this.datau % 256u || this.datau >= 2047000u)
				{
					sum = 0;
					for (long i = 0L; i < this.datau; i += 1L)
					{
						sum += this.data[i];
					}
					if (this.chksum == sum || this.datau >= 2047000u)
					{
						// listBox5 is rebuilt in one fixed layout: seconds always shown, a
						// 13-digit zero-padded card number at offset 22, then the record's
						// terminal byte and terminalid. This differs from timer5_Tick's lines,
						// which may trim the card and end with reader and then terminal.
						this.listBox5.Items.Clear();
						for (long i = 0L; i < this.datau; i += 16L)
						{
							byte day = this.data[i];
							byte month = this.data[i + 1L];
							byte year = this.data[i + 2L];
							byte hour = this.data[i + 3L];
							byte minute = this.data[i + 4L];
							byte second = this.data[i + 5L];
							byte cardByte4 = this.data[i + 6L];
							byte cardByte3 = this.data[i + 7L];
							byte cardByte2 = this.data[i + 8L];
							byte cardByte1 = this.data[i + 9L];
							byte cardByte0 = this.data[i + 10L];
							byte terminal = this.data[i + 11L];
							if (day != 0 || month != 0 || year != 0 || hour != 0)
							{
								long part4 = cardByte4;
								part4 <<= 32;
								long part3 = cardByte3;
								part3 <<= 24;
								long part2 = cardByte2;
								part2 <<= 16;
								long part1 = cardByte1;
								part1 <<= 8;
								long cardNumber = part4 + part3 + part2 + part1 + cardByte0;
								this.listBox5.Items.Add(Convert.ToString(day).PadLeft(2, '0') + "-" + Convert.ToString(month).PadLeft(2, '0') + "-20" + Convert.ToString(year).PadLeft(2, '0') + "  " + Convert.ToString(hour).PadLeft(2, '0') + ":" + Convert.ToString(minute).PadLeft(2, '0') + ":" + Convert.ToString(second).PadLeft(2, '0') + "  " + cardNumber.ToString("0000000000000") + "  " + Convert.ToString(terminal).PadLeft(2, '0') + "  " + Convert.ToString(this.terminalid).PadLeft(2, '0'));
							}
						}
						this.rchmesaj.Text = "";
						this.timer2.Enabled = true;
						this.textBox31.Text = Convert.ToString(this.listBox5.Items.Count);
						if (this.listBox5.Items.Count > 0)
						{
							this.rchmesaj.Text = "Datalar indirildi";
							this.progressBar1.Value = 0;
							this.timer1.Enabled = true;
							this.rchmesaj.Visible = true;
							this.mesajsayac = 0;
						}
						else
						{
							this.rchmesaj.Text = "Panelde listelenecek bilgi yok";
							this.timer1.Enabled = true;
							this.rchmesaj.Visible = true;
							this.mesajsayac = 0;
						}
						this.tusaktif = 0;
						return;
					}
				}
			}
			// This point is reached when the reply's first byte is neither 49 nor 50, when the
			// chunk is empty, or when the length or checksum check fails. The error count rises,
			// timer6 stays off and timer2 is turned back on.
			this.transferhata++;
			this.rchmesaj.Text = "İşlem tamamlanamadı tekrar deneyiniz";
			this.timer1.Enabled = true;
			this.rchmesaj.Visible = true;
			this.mesajsayac = 0;
			this.timer6.Enabled = false;
			this.timer2.Enabled = true;
			this.tusaktif = 0;
		}
		private void listBox5_MouseDown(object sender, MouseEventArgs e)
		{
		}
	}
}
