/*
 * Loads a verse text from a JSON-style file into an array of lines shaped "Abbr chapter:verse
 * text", and counts the verses in each chapter of every book. Three drop-downs (book, chapter,
 * verse) drive a rich text pane. Change_Book fills the pane with one book's lines and refills the
 * chapter list. Change_Chapter calls Set_Verses, which rebuilds the verse list and calls
 * Change_Verse, which scrolls to the reference. A timer shows a random line in a tray balloon and
 * a link label, and a click on that link drives the same drop-downs to that reference. The
 * handlers share the Bible array and the Book, Chapter_Limit, Verse_Limit, Book_Name and Link_*
 * fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RichTextBoxLinks;

namespace TraVerse
{
	public partial class MainWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays true until the first timer tick, which moves VerseLink over LinkPlaceholder and
		/// then clears this flag.
		/// </summary>
		public bool First_Tick;
		
		/// <summary>
		/// Book_Names, Book_Full_Names and Book_Chapters are parallel: one index, 0 to 65, names
		/// the same book in all three and in BookDrop.
		/// </summary>
		public string[] Book_Names; public int[] Book_Chapters; public Random Randomizer;
        public string[] Book_Full_Names; public int Ticks_Per_Verse; public string[] Bible;

        /// <summary>
        /// Book is the BookDrop index. Chapter_Number is a zero-based index inside Set_Verses but
        /// one-based in Change_Chapter and Change_Verse. Chapter_Limit and Verse_Limit are the
        /// sizes of the chapter and verse lists.
        /// </summary>
        public int Book; public int Chapter_Number; public int Chapter_Limit; public int Verse_Limit;
        public int Verse_Number; public int ticks; public int Random_Index;
        /// <summary>
        /// Link_Book, Link_Chapter and Link_Verse hold the parts of the last random reference. They
        /// stay null until the first verse is shown, and the VerseLink handlers read them.
        /// </summary>
        public string Book_Name; public string Anchor_Ref; public string RandomVerse;
        public string Link_Book; public string Link_Chapter; public string Link_Verse; public string TipTitle;

        /// <summary>
        /// One array per book: element c holds the number of verses counted for chapter c + 1.
        /// Verse_Counts fills them in the constructor, and Set_Verses reads them.
        /// </summary>
        public int[] GenVL; public int[] ExoVL; public int[] LevVL; public int[] NumVL; public int[] DeuVL; 
        public int[] JosVL; public int[] JdgVL; public int[] RutVL; public int[] Sa1VL; public int[] Sa2VL; 
        public int[] Ki1VL; public int[] Ki2VL; public int[] Ch1VL; public int[] Ch2VL; public int[] EzrVL; 
        public int[] NehVL; public int[] EstVL; public int[] JobVL; public int[] PsaVL; public int[] ProVL; 
        public int[] EccVL; public int[] SolVL; public int[] IsaVL; public int[] JerVL; public int[] LamVL; 
        public int[] EzeVL; public int[] DanVL; public int[] HosVL; public int[] JoeVL; public int[] AmoVL; 
        public int[] ObaVL; public int[] JonVL; public int[] MicVL; public int[] NahVL; public int[] HabVL; 
        public int[] ZepVL; public int[] HagVL; public int[] ZecVL; public int[] MalVL; public int[] MatVL; 
        public int[] MarVL; public int[] LukVL; public int[] JohVL; public int[] ActVL; public int[] RomVL; 
        public int[] Co1VL; public int[] Co2VL; public int[] GalVL; public int[] EphVL; public int[] PhiVL; 
        public int[] ColVL; public int[] Th1VL; public int[] Th2VL; public int[] Ti1VL; public int[] Ti2VL; 
        public int[] TitVL; public int[] PhmVL; public int[] HebVL; public int[] JamVL; public int[] Pe1VL; 
        public int[] Pe2VL; public int[] Jo1VL; public int[] Jo2VL; public int[] Jo3VL; public int[] JudVL; 
        public int[] RevVL;

		public MainWindow()
		{
			InitializeComponent();
			
			Book_Names = new string[] { "Gen", "Exo", "Lev", "Num", "Deu", "Jos", "Jdg", "Rut", "Sa1", "Sa2",
				"Ki1", "Ki2", "Ch1", "Ch2", "Ezr", "Neh", "Est", "Job", "Psa", "Pro", "Ecc", "Sol", "Isa",
				"Jer", "Lam", "Eze", "Dan", "Hos", "Joe", "Amo", "Oba", "Jon", "Mic", "Nah", "Hab", "Zep",
				"Hag", "Zec", "Mal", "Mat", "Mar", "Luk", "Joh", "Act", "Rom", "Co1", "Co2", "Gal", "Eph",
				"Phi", "Col", "Th1", "Th2", "Ti1", "Ti2", "Tit", "Phm", "Heb", "Jam", "Pe1", "Pe2", "Jo1",
				"Jo2", "Jo3", "Jud", "Rev" };
			// The full names, at the same index, as the text's source spells them.
			Book_Full_Names = new string[] { "Genesis", "Exodus", "Leviticus", "Numbers", "Deuteronomy", "Joshua",
				"Judges", "Ruth", "1 Samuel", "2 Samuel", "1 Kings", "2 Kings", "1 Chronicles",
				"2 Chronicles", "Ezra", "Nehemiah", "Esther", "Job", "Psalms", "Proverbs", "Ecclesiastes",
				"Solomon's Song", "Isaiah", "Jeremiah", "Lamentations", "Ezekiel", "Daniel", "Hosea", "Joel",
				"Amos", "Obadiah", "Jonah", "Micah", "Nahum", "Habakkuk", "Zephaniah", "Haggai", "Zechariah",
				"Malachi", "Matthew", "Mark", "Luke", "John", "Acts", "Romans", "1 Corinthians",
				"2 Corinthians", "Galatians", "Ephesians", "Philippians", "Colossians", "1 Thessalonians",
				"2 Thessalonians", "1 Timothy", "2 Timothy", "Titus", "Philemon", "Hebrews", "James",
				"1 Peter", "2 Peter", "1 John", "2 John", "3 John", "Jude", "Revelation" };
			Book_Chapters = new int[] { 50, 40, 27, 36, 34, 24, 21, 4, 31, 24, 22, 25, 29, 36, 10, 13, 10,
				42, 150, 31, 12, 8, 66, 52, 5, 48, 12, 14, 3, 9, 1, 4, 7, 3, 3, 3, 2, 14, 4, 28, 16, 24, 21,
				28, 16, 16, 13, 6, 6, 4, 4, 5, 3, 6, 4, 3, 1, 13, 5, 5, 3, 5, 1, 1, 1, 22 };
			
			// Must run after Book_Names and Book_Full_Names are set, because Read_Bible maps full
			// names to short ones. The path is built from the application's base directory, so the
			// file is found whatever the working directory is.
			Bible = Read_Bible(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "verses-1769.json"));
			
			// These calls need both Bible and Book_Chapters in place, so they must follow the read
			// above.
			GenVL = Verse_Counts("Gen"); ExoVL = Verse_Counts("Exo"); LevVL = Verse_Counts("Lev");
			NumVL = Verse_Counts("Num"); DeuVL = Verse_Counts("Deu"); JosVL = Verse_Counts("Jos");
			JdgVL = Verse_Counts("Jdg"); RutVL = Verse_Counts("Rut"); Sa1VL = Verse_Counts("Sa1");
			Sa2VL = Verse_Counts("Sa2"); Ki1VL = Verse_Counts("Ki1"); Ki2VL = Verse_Counts("Ki2");
			Ch1VL = Verse_Counts("Ch1"); Ch2VL = Verse_Counts("Ch2"); EzrVL = Verse_Counts("Ezr");
			NehVL = Verse_Counts("Neh"); EstVL = Verse_Counts("Est"); JobVL = Verse_Counts("Job");
			PsaVL = Verse_Counts("Psa"); ProVL = Verse_Counts("Pro"); EccVL = Verse_Counts("Ecc");
			SolVL = Verse_Counts("Sol"); IsaVL = Verse_Counts("Isa"); JerVL = Verse_Counts("Jer");
			LamVL = Verse_Counts("Lam"); EzeVL = Verse_Counts("Eze"); DanVL = Verse_Counts("Dan");
			HosVL = Verse_Counts("Hos"); JoeVL = Verse_Counts("Joe"); AmoVL = Verse_Counts("Amo");
			ObaVL = Verse_Counts("Oba"); JonVL = Verse_Counts("Jon"); MicVL = Verse_Counts("Mic");
			NahVL = Verse_Counts("Nah"); HabVL = Verse_Counts("Hab"); ZepVL = Verse_Counts("Zep");
			HagVL = Verse_Counts("Hag"); ZecVL = Verse_Counts("Zec"); MalVL = Verse_Counts("Mal");
			MatVL = Verse_Counts("Mat"); MarVL = Verse_Counts("Mar"); LukVL = Verse_Counts("Luk");
			JohVL = Verse_Counts("Joh"); ActVL = Verse_Counts("Act"); RomVL = Verse_Counts("Rom");
			Co1VL = Verse_Counts("Co1"); Co2VL = Verse_Counts("Co2"); GalVL = Verse_Counts("Gal");
			EphVL = Verse_Counts("Eph"); PhiVL = Verse_Counts("Phi"); ColVL = Verse_Counts("Col");
			Th1VL = Verse_Counts("Th1"); Th2VL = Verse_Counts("Th2"); Ti1VL = Verse_Counts("Ti1");
			Ti2VL = Verse_Counts("Ti2"); TitVL = Verse_Counts("Tit"); PhmVL = Verse_Counts("Phm");
			HebVL = Verse_Counts("Heb"); JamVL = Verse_Counts("Jam"); Pe1VL = Verse_Counts("Pe1");
			Pe2VL = Verse_Counts("Pe2"); Jo1VL = Verse_Counts("Jo1"); Jo2VL = Verse_Counts("Jo2");
			Jo3VL = Verse_Counts("Jo3"); JudVL = Verse_Counts("Jud"); RevVL = Verse_Counts("Rev");
			
			// Added in Book_Names order, so BookDrop.SelectedIndex can be used directly as Book.
			BookDrop.Items.AddRange(Book_Full_Names);
			Randomizer = new Random();
			// One tick a verse, so the interval chosen in comboBox1 is the gap between verses.
			Ticks_Per_Verse = 1;
			First_Tick = true;
		}
		
		/// <summary>
		/// Reads the text, one verse a line in the form "Genesis 1:1":"In the beginning ...", into
		/// lines of the form "Gen 1:1 In the beginning ...".
		/// </summary>
		string[] Read_Bible(string path)
		{
			// Lines are streamed with File.ReadLines and collected in file order. Later code
			// relies on that order when it searches the pane.
			var verses = new System.Collections.Generic.List<string>();
			foreach (string line in File.ReadLines(path))
			{
				// The lines of the braces around the verses hold no reference.
				int split = line.IndexOf("\":\"");
				// Any line without the quote-colon-quote separator is skipped. This includes blank
				// lines.
				if (split < 0)
					continue;
				// The reference is taken to start right after a leading quote. For "1 John 4:8",
				// the last space is at 6, so "1 John" is looked up in Book_Full_Names (index 61)
				// and becomes "Jo1", giving "Jo1 4:8". A full name not in the table gives index
				// -1, and Book_Names[-1] throws.
				string reference = line.Substring(1, split - 1);
				int space = reference.LastIndexOf(' ');
				// TrimEnd removes the trailing comma that most lines carry, and also copes with a
				// last line that has none. The Substring below then drops the closing quote.
				string text = line.Substring(split + 3).TrimEnd(',');
				verses.Add(Book_Names[Array.IndexOf(Book_Full_Names, reference.Substring(0, space))] + reference.Substring(space)
					+ " " + text.Substring(0, text.Length - 1));
			}
			return verses.ToArray();
		}
		
		/// <summary>
		/// The verse count of each chapter of a book, index 0 for chapter 1: the number of lines of
		/// Bible that start with "<short name> <chapter>:".
		/// </summary>
		int[] Verse_Counts(string name)
		{
			// The array is sized from Book_Chapters. A line whose chapter number is greater than
			// that size makes counts[chapter - 1] throw.
			int[] counts = new int[Book_Chapters[Array.IndexOf(Book_Names, name)]];
			foreach (string line in Bible)
			{
				// The trailing space and the ordinal comparison stop one short name from matching
				// a longer prefix. For example, "Joh " never matches a "Jo1 " line.
				if (line.StartsWith(name + " ", StringComparison.Ordinal))
				{
					// For "Psa 119:1", the start is 4 and the length is IndexOf(':') 7 - 3 - 1 =
					// 3, which gives "119", so counts[118] is incremented.
					int chapter = int.Parse(line.Substring(name.Length + 1, line.IndexOf(':') - name.Length - 1));
					counts[chapter - 1]++;
				}
			}
			return counts;
		}
		
		/// <summary>
		/// Finds the verse count of the selected chapter, refills VerseDrop with 1 to that count,
		/// selects the first verse and scrolls to it.
		/// </summary>
		void Set_Verses(object sender, EventArgs e)
	    {
	        // Kept zero-based here, because it indexes the per-book arrays directly.
	        Chapter_Number = ChapterDrop.SelectedIndex;
		    // Only the pass where q equals Chapter_Number assigns anything, so the result is the
		    // selected book's array at the selected chapter index. For Book 18 and index 22 this
		    // is PsaVL[22], the count of "Psa 23:" lines. A Book outside 0 to 65 leaves
		    // Verse_Limit at its earlier value.
		    for (int q = 0; q <= Chapter_Limit; q++)
            {
                if(Book == 0)
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = GenVL[Chapter_Number];
                    }
                }
                if(Book == 1) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = ExoVL[Chapter_Number];
                    }
                }
                if(Book == 2) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = LevVL[Chapter_Number];
                    }
                }
                if(Book == 3) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = NumVL[Chapter_Number];
                    }
                }
                if(Book == 4) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = DeuVL[Chapter_Number];
                    }
                }
                if(Book == 5) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = JosVL[Chapter_Number];
                    }
                }
                if(Book == 6) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = JdgVL[Chapter_Number];
                    }
                }
                if(Book == 7) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = RutVL[Chapter_Number];
                    }
                }
                if(Book == 8) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = Sa1VL[Chapter_Number];
                    }
                }
                if(Book == 9) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = Sa2VL[Chapter_Number];
                    }
                }
                if(Book == 10) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = Ki1VL[Chapter_Number];
                    }
                }
                if(Book == 11) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = Ki2VL[Chapter_Number];
                    }
                }
                if(Book == 12) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = Ch1VL[Chapter_Number];
                    }
                }
                if(Book == 13) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = Ch2VL[Chapter_Number];
                    }
                }
                if(Book == 14) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = EzrVL[Chapter_Number];
                    }
                }
                if(Book == 15) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = NehVL[Chapter_Number];
                    }
                }
                if(Book == 16) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = EstVL[Chapter_Number];
                    }
                }
                if(Book == 17) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = JobVL[Chapter_Number];
                    }
                }
                if(Book == 18) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = PsaVL[Chapter_Number];
                    }
                }
                if(Book == 19) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = ProVL[Chapter_Number];
                    }
                }
                if(Book == 20) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = EccVL[Chapter_Number];
                    }
                }
                if(Book == 21) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = SolVL[Chapter_Number];
                    }
                }
                if(Book == 22) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = IsaVL[Chapter_Number];
                    }
                }
                if(Book == 23) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = JerVL[Chapter_Number];
                    }
                }
                if(Book == 24) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = LamVL[Chapter_Number];
                    }
                }
                if(Book == 25) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = EzeVL[Chapter_Number];
                    }
                }
                if(Book == 26) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = DanVL[Chapter_Number];
                    }
                }
                if(Book == 27) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = HosVL[Chapter_Number];
                    }
                }
                if(Book == 28) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = JoeVL[Chapter_Number];
                    }
                }
                if(Book == 29) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = AmoVL[Chapter_Number];
                    }
                }
                if(Book == 30) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = ObaVL[Chapter_Number];
                    }
                }
                if(Book == 31) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = JonVL[Chapter_Number];
                    }
                }
                if(Book == 32) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = MicVL[Chapter_Number];
                    }
                }
                if(Book == 33) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = NahVL[Chapter_Number];
                    }
                }
                if(Book == 34) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = HabVL[Chapter_Number];
                    }
                }
                if(Book == 35) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = ZepVL[Chapter_Number];
                    }
                }
                if(Book == 36) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = HagVL[Chapter_Number];
                    }
                }
                if(Book == 37) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = ZecVL[Chapter_Number];
                    }
                }
                if(Book == 38) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = MalVL[Chapter_Number];
                    }
                }
                if(Book == 39) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = MatVL[Chapter_Number];
                    }
                }
                if(Book == 40) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = MarVL[Chapter_Number];
                    }
                }
                if(Book == 41) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = LukVL[Chapter_Number];
                    }
                }
                if(Book == 42) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = JohVL[Chapter_Number];
                    }
                }
                if(Book == 43) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = ActVL[Chapter_Number];
                    }
                }
                if(Book == 44) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = RomVL[Chapter_Number];
                    }
                }
                if(Book == 45) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = Co1VL[Chapter_Number];
                    }
                }
                if(Book == 46) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = Co2VL[Chapter_Number];
                    }
                }
                if(Book == 47) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = GalVL[Chapter_Number];
                    }
                }
                if(Book == 48) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = EphVL[Chapter_Number];
                    }
                }
                if(Book == 49) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = PhiVL[Chapter_Number];
                    }
                }
                if(Book == 50) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = ColVL[Chapter_Number];
                    }
                }
                if(Book == 51) 
                {
                    if(q == Chapter_Number) 
                    {
                        Verse_Limit = Th1VL[Chapter_Number];
                    }
                }
                if(Book == 52) 
                {
                    if(q == Chapter_Number) 
                    {
                        Verse_Limit = Th2VL[Chapter_Number];
                    }
                }
                if(Book == 53) 
                {
                    if(q == Chapter_Number) 
                    {
                        Verse_Limit = Ti1VL[Chapter_Number];
                    }
                }
                if(Book == 54) 
                {
                    if(q == Chapter_Number) 
                    {
                        Verse_Limit = Ti2VL[Chapter_Number];
                    }
                }
                if(Book == 55) 
                {
                    if(q == Chapter_Number) 
                    {
                        Verse_Limit = TitVL[Chapter_Number];
                    }
                }
                if(Book == 56) 
                {
                    if(q == Chapter_Number) 
                    {
                        Verse_Limit = PhmVL[Chapter_Number];
                    }
                }
                if(Book == 57) 
                {
                    if(q == Chapter_Number) 
                    {
                        Verse_Limit = HebVL[Chapter_Number];
                    }
                }
                if(Book == 58) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = JamVL[Chapter_Number];
                    }
                }
                if(Book == 59) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = Pe1VL[Chapter_Number];
                    }
                }
                if(Book == 60) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = Pe2VL[Chapter_Number];
                    }
                }
                if(Book == 61) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = Jo1VL[Chapter_Number];
                    }
                }
                if(Book == 62) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = Jo2VL[Chapter_Number];
                    }
                }
                if(Book == 63) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = Jo3VL[Chapter_Number];
                    }
                }
                if(Book == 64) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = JudVL[Chapter_Number];
                    }
                }
                if(Book == 65) 
                {
                    if(q == Chapter_Number)
                    {
                        Verse_Limit = RevVL[Chapter_Number];
                    }
                }
            }
		    VerseDrop.Items.Clear();
            // Enumerable.Range(1, n) yields 1 to n, boxed as objects for the ComboBox. With a
            // Verse_Limit of 0 the list stays empty, and setting index 0 on the next line throws.
            VerseDrop.Items.AddRange(Enumerable.Range(1, Verse_Limit).Select(n => (object)n).ToArray());
		    VerseDrop.SelectedIndex = 0;
		  	// Called directly, so the scroll runs with the Verse_Limit just computed.
		  	Change_Verse(sender, e);
	    }
	    
		/// <summary>
		/// Reacts to a new book: it rebuilds the chapter list, loads that book's lines into Main
		/// and selects chapter 1.
		/// </summary>
		void Change_Book(object sender, System.EventArgs e)
	    {
            Book = BookDrop.SelectedIndex;
			
            ChapterDrop.Items.Clear();
          	
          	// Set before the chapter list is built. Change_Chapter recomputes it from the same
          	// array.
          	Chapter_Limit = Book_Chapters[Book];
          	
            ChapterDrop.Items.AddRange(Enumerable.Range(1, Chapter_Limit).Select(n => (object)n).ToArray());

          	// Kept for Change_Verse, which searches the pane for this name followed by the
          	// reference.
          	Book_Name = Book_Names[Book];
          	
          	// Cleared so that the pane holds one book at a time. Change_Verse's search relies on
          	// this, because it matches the book's short name.
          	Main.Clear();
          	
	        // Every line of Bible that starts with the book name followed by a space is appended:
	        // the lines of that book, and not those whose text holds the name as a word.
	        foreach (string line in Bible)
            {
                if(line.StartsWith(Book_Name + " "))
                {
                    Main.AppendText(line + "\r\n");
                }
            }
          	
          	// The chapter list must be filled before an index is selected, or setting index 0 on
          	// an empty list throws. It is selected after the pane is filled, so that the scroll to
          	// chapter 1 verse 1 runs on the new text.
          	ChapterDrop.SelectedIndex = 0;
	    }

	    
		/// <summary>
		/// Turns the chapter selection into a one-based number. The loop calls Set_Verses once when
		/// the number lies between 1 and Chapter_Limit. For index 2 the number is 3, and Set_Verses
		/// runs when q is 2. With no selection (index -1) the number is 0, and nothing is called.
		/// </summary>
		void Change_Chapter(object sender, System.EventArgs e)
	    {
	        Book = BookDrop.SelectedIndex;
	        // Read from the verse list of the previous chapter. Set_Verses then rebuilds that
	        // list, and Change_Verse reads the index again.
	        Verse_Number = VerseDrop.SelectedIndex + 1;
	        Chapter_Number = ChapterDrop.SelectedIndex + 1;
	        
          	Chapter_Limit = Book_Chapters[Book];
          	    
    	    // Change_Verse builds this again from the fresh selections.
    	    Anchor_Ref = " " + Chapter_Number + ":" + Verse_Number;
            
	        for (int q = 0; q <= Chapter_Limit-1; q++)
            {
                if (q + 1 == Chapter_Number)
                {
                    Set_Verses(sender, e);
                }
            }
	    }
	    
		/// <summary>
		/// Scrolls the pane to the selected chapter and verse of the current book.
		/// </summary>
		void Change_Verse(object sender, System.EventArgs e)
	    {
            Chapter_Number = ChapterDrop.SelectedIndex + 1;
	        Verse_Number = VerseDrop.SelectedIndex + 1;
	        
	        // Chapter 3, verse 16 gives " 3:16", and with Book_Name "Gen" the search text is "Gen
	        // 3:16".
	        Anchor_Ref = " " + Chapter_Number + ":" + Verse_Number;
            
	        // The body runs once, when Verse_Number lies between 0 and Verse_Limit. A missing
	        // selection gives 0, which still matches at q = 0.
	        for (int q = 0; q <= Verse_Limit; q++)
            {
                if (Verse_Number == q)
                {
                	// Find searches from the start of the text and selects the first match.
                	// Because lines are in file order, "Gen 3:1" lands on its own line before "Gen
                	// 3:10". ScrollToCaret then brings that selection into view.
                	Main.Find(Book_Name + Anchor_Ref);
              		Main.ScrollToCaret();
                }
            }
	    }
	    
	    void AutoCopy(object sender, System.EventArgs e)
	    {
	    	// An empty or all-whitespace selection leaves the clipboard as it is. Clipboard.SetText
	    	// throws on an empty string.
	    	if(Main.SelectedText.Trim() != "")
		    {
	            // The trimmed text is copied, so spaces and line breaks around the selection are
	            // left out.
	            Clipboard.SetText(Main.SelectedText.Trim());
		    }
	    }
	    
	    /// <summary>
	    /// A left click toggles the window. When it is shown normally, it goes to the tray through
	    /// CloseButton_Click; otherwise it is restored and put back on the taskbar. Other buttons
	    /// do nothing.
	    /// </summary>
	    void TrayIcon_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				if (WindowState == FormWindowState.Normal)
					CloseButton_Click(sender, e);
				else
				{
					WindowState = FormWindowState.Normal;
					ShowInTaskbar = true;
				}
		}
	    
		/// <summary>
		/// Each tick adds to ticks. A random verse is shown only when ticks reaches Ticks_Per_Verse,
		/// so the gap between verses is Ticks_Per_Verse × timer1.Interval.
		/// </summary>
		void timer1_Tick(object sender, System.EventArgs e)
		{
			// On the first tick only, the verse link is moved into place and its placeholder is hidden.
			if(First_Tick)
			{
				VerseLink.Location = LinkPlaceholder.Location; First_Tick = false; LinkPlaceholder.Visible = false;
			}
			ticks++;
			if(ticks == Ticks_Per_Verse)
			{
				// Random.Next excludes its upper bound, so the index runs from 0 to 31100. Bible
				// must hold at least 31101 lines, or the next line throws.
				Random_Index = Randomizer.Next(0, 31101);
				RandomVerse = Bible[Random_Index];
				
				int index = 0;
				
				// The line is split at spaces. The first word is taken as the book name and the
				// second as "chapter:verse". For a line starting "Gen 3:16", Link_Book is "Gen",
				// Link_Chapter is "3" and Link_Verse is "16". These fields are kept for the
				// link-click handlers.
				string[] words = RandomVerse.Split(' ');
				Link_Book = words[0];
				
				string[] numbers = words[1].Split(':');
				Link_Chapter = numbers[0];
				Link_Verse = numbers[1];
				
				// The link shows only the short reference, such as "Gen 3:16".
				VerseLink.Text = words[0] + " " + words[1];
				
				// Book_Names and Book_Full_Names are parallel arrays. A matching short name is
				// replaced by the full name at the same index, which is used in the balloon title.
				foreach (string name in Book_Names)
				{
					// The loop keeps going after a match, and index counts the position. For
					// "Gen", index 0 gives "Genesis".
					if(words[0].Trim().Equals(name.Trim()))
					{
						words[0] = Book_Full_Names[index];
					}
					index++;
				}
				
				TipTitle = "Random Verse: " + words[0] + " " + words[1];
				
			    // The balloon timeout is the timer interval in milliseconds. The balloon body is
			    // the whole line, short reference included.
			    TrayIcon.ShowBalloonTip(timer1.Interval, TipTitle, RandomVerse, ToolTipIcon.Info);
			    
			    // Restarts the count, so the next verse comes after another Ticks_Per_Verse ticks.
			    ticks=0;
		   	}
		}
		
	    /// <summary>
	    /// Sends the window to the tray instead of closing it. The application keeps running, so
	    /// the timer keeps firing.
	    /// </summary>
	    void CloseButton_Click(object sender, System.EventArgs e)
		{
		    // Taken off the taskbar first: under Mono that rebuilds the window, which would undo a
		    // minimize made before it.
		    ShowInTaskbar = false;
		    WindowState = FormWindowState.Minimized;
		}
		
		void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
			// The ComboBox index is shifted to a one-based choice. No selection (-1) gives 0,
			// which, like any index past 6, falls to the 30-second default.
			int choice = comboBox1.SelectedIndex + 1;
			
			switch(choice)
			{
				case (1):
					// Each case stops the timer, sets the new interval and starts it again, so
					// counting restarts from zero under the new period.
					timer1.Stop();
					timer1.Interval = 60000; // 1 minute
					timer1.Start();
				break;
				
				case (2):
					timer1.Stop();
					timer1.Interval = 300000; // 5 minutes
					timer1.Start();
				break;

				case (3):
					timer1.Stop();
					timer1.Interval = 600000; // 10 minutes
					timer1.Start();
				break;
				
				case (4):
					timer1.Stop();
					timer1.Interval = 900000; // 15 minutes
					timer1.Start();
				break;
				
				case (5):
					timer1.Stop();
					timer1.Interval = 1800000; // 30 minutes
					timer1.Start();
				break;

				case (6):
					timer1.Stop();
					timer1.Interval = 3600000; // 1hour
					timer1.Start();
				break;
				
				case (7):
					timer1.Stop();
					timer1.Interval = 7200000; // 2hour
					timer1.Start();
				break;
				
				default:
					timer1.Stop();
					timer1.Interval = 30000; // 30 seconds
					timer1.Start();
				break;
				
			}
		}
		
		void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Ends the whole application, unlike the close button, which only hides the window.
			Application.Exit();
		}
		
		void TrayLogo_Click(object sender, EventArgs e)
		{	
			// A tray logo click shows the same about box as the menu item.
			aboutmenu_Click(sender, e);
		}
		
		void aboutmenu_Click(object sender, EventArgs e)
		{
			// Shows a fixed about message with an OK button.
			MessageBox.Show("Tra-Verse is SHAREWARE!" + "\r\n" + "Copyricht 2008 IxlaNor Software, All Rights Reserved.", "Tra-Verse v1.x by IxlaNor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		
		void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		
		void CloseButton_MouseDown(object sender, MouseEventArgs e)
		{
		    // The pressed image is shown while the mouse button is down, and MouseUp puts back the
		    // normal one.
		    CloseButton.BackgroundImage = TraVerse.Properties.Resources.traxdwn;
		}
		
		void CloseButton_MouseUp(object sender, MouseEventArgs e)
		{
		    CloseButton.BackgroundImage = TraVerse.Properties.Resources.trax1;
		}
		
		/// <summary>
		/// Moves the browser to the last random reference. It needs timer1_Tick to have set the
		/// Link_* fields, because Link_Book is null before the first verse.
		/// </summary>
		void VerseLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		// Counts the position in Book_Names, so that the matching short name yields the full name
		// at the same index.
		int index = 0;
		foreach (string name in Book_Names)
		{
			if(Link_Book.Trim().Equals(name.Trim()))
			{
					// BookDrop is searched by the full name, which must be text the book list
					// starts with. If nothing matches, FindString returns -1. Link_Book keeps the short
					// name, so the next click finds the book again.
					// The book is selected before the chapter and verse, because the chapter and
					// verse indexes refer to the lists that belong to that book.
					BookDrop.SelectedIndex = BookDrop.FindString(Book_Full_Names[index]);
					
        			// Link_Chapter and Link_Verse are one-based numbers parsed from the text.
        			// int.Parse throws if the text is not numeric.
					ChapterDrop.SelectedIndex = int.Parse(Link_Chapter) - 1;
					
					// ComboBox.SelectedIndex throws ArgumentOutOfRangeException when the value is
					// outside the list, so the verse must exist in VerseDrop's current items.
					VerseDrop.SelectedIndex = int.Parse(Link_Verse) - 1;
			}
			index++;
		}
		}
		
		/// <summary>
		/// Takes the same steps as the handler above, for events that pass plain EventArgs.
		/// </summary>
		void VerseLink_LinkClicked(object sender, EventArgs e)
		{
		int index = 0;
		foreach (string name in Book_Names)
		{
			if(Link_Book.Trim().Equals(name.Trim()))
			{
					BookDrop.SelectedIndex = BookDrop.FindString(Book_Full_Names[index]);
					
					ChapterDrop.SelectedIndex = int.Parse(Link_Chapter) - 1;
					
					VerseDrop.SelectedIndex = int.Parse(Link_Verse) - 1;
			}
			index++;
		}
		}
		
		/// <summary>
		/// Shrinks the pane's font one unit at a time and stops at 8. From 9 it drops to 8, and the
		/// next click does nothing.
		/// </summary>
		void button1_Click(object sender, EventArgs e)
		{
			//decrease font
			if(Main.Font.Size > 8)
			{
				// Font objects cannot be changed in place, so a new one is built with the same
				// name, style and unit.
				Main.Font = new Font(Main.Font.Name, Main.Font.Size - 1, Main.Font.Style, Main.Font.Unit);
			}
		}
		/// <summary>
		/// Enlarges the pane's font one unit at a time up to 64. From 63 it goes to 64, and further
		/// clicks do nothing.
		/// </summary>
		void button2_Click(object sender, EventArgs e)
		{
			//increase font on this form
			if(Main.Font.Size < 64)
			{
				Main.Font = new Font(Main.Font.Name, Main.Font.Size + 1, Main.Font.Style, Main.Font.Unit);
			}
		}
	}
}
