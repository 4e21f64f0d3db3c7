/*
 * Builds twenty-one data folder paths, one for each of three browsers and seven marketplace names,
 * all under a single base folder in the current user's roaming application data, and creates any
 * that are missing on request. A caller constructs C_Config, which fills every path field at once,
 * then calls DirectoryCheck before it writes into any folder. The path fields are internal and
 * writable, so a value changed between construction and DirectoryCheck is the one that gets
 * checked and created. The class also holds wait-time limits and browser selector numbers for
 * other code to read.
 */
using System;

namespace MallLauncher
{
    /// <summary>
    /// Holds one data folder path per browser (ie, ff, gc) and per marketplace suffix. Paths are
    /// set at construction, and the folders are created only when DirectoryCheck runs.
    /// </summary>
    class C_Config
    {
        /// <summary>
        /// Upper and lower limits, 10000 and 100, with MIN kept below MAX; this class does not fix
        /// their unit.
        /// </summary>
        internal const int MAX_WAITTIME = 10000;
        internal const int MIN_WAITTIME = 100;

        /// <summary>
        /// Fields are named directory_&lt;browser&gt;_&lt;letter&gt;. Each letter is tied to a
        /// marketplace folder only by the path assigned in DefineDataDirectory, for example _r gets
        /// \rakuten\. The "" defaults are replaced in the constructor before any caller can read
        /// them.
        /// </summary>
        internal String directory_ie_r = "";
        internal String directory_ie_y = "";
        internal String directory_ie_a = "";
        internal String directory_ie_b = "";
        internal String directory_ie_g = "";
        internal String directory_ie_p = "";
        internal String directory_ie_c = "";
        /// <summary>
        /// The Firefox group uses the same seven letters in the same r, y, a, b, g, p, c order as
        /// the group above.
        /// </summary>
        internal String directory_ff_r = "";
        internal String directory_ff_y = "";
        internal String directory_ff_a = "";
        internal String directory_ff_b = "";
        internal String directory_ff_g = "";
        internal String directory_ff_p = "";
        internal String directory_ff_c = "";
        /// <summary>
        /// The Chrome group follows the same order, so the same letter points to the same
        /// marketplace folder under each browser.
        /// </summary>
        internal String directory_gc_r = "";
        internal String directory_gc_y = "";
        internal String directory_gc_a = "";
        internal String directory_gc_b = "";
        internal String directory_gc_g = "";
        internal String directory_gc_p = "";
        internal String directory_gc_c = "";
        /// <summary>
        /// Browser selector values 0, 1 and 2. Their names match the ie, ff and gc field prefixes.
        /// </summary>
        internal const int USE_BROWSER_IE = 0;
        internal const int USE_FIREFOX = 1;
        internal const int USE_CHROME = 2;

        /// <summary>
        /// Each instance resolves the base folder again, so instances created for the same Windows
        /// user hold equal strings.
        /// </summary>
        internal C_Config()
        {
            // Only builds the path strings and touches nothing on disk, so constructing this class
            // cannot fail on I/O.
            DefineDataDirectory();
        }

        /// <summary>
        /// データフォルダの定義を行います。
        /// </summary>
        private void DefineDataDirectory()
        {
            // ApplicationData is the current user's roaming folder. Every path ends in a
            // backslash, for example base + "\Chrome\yahoo\".
            String FolderBase = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\SampleVendor\MallLauncher";
            // Adding a marketplace takes a new field in each browser group, a line here in each of
            // the three groups, and a matching check in DirectoryCheck; a path left out of
            // DirectoryCheck is never created.
            directory_ie_r = FolderBase + @"\InternetExplorer\rakuten\";
            directory_ie_y = FolderBase + @"\InternetExplorer\yahoo\";
            directory_ie_a = FolderBase + @"\InternetExplorer\amazon\";
            directory_ie_b = FolderBase + @"\InternetExplorer\bidders\";
            directory_ie_g = FolderBase + @"\InternetExplorer\groupon\";
            directory_ie_p = FolderBase + @"\InternetExplorer\ponpare\";
            directory_ie_c = FolderBase + @"\InternetExplorer\colorme\";
            // The folder name Firefox differs from the ff field prefix, so a search by prefix will
            // not find these paths.
            directory_ff_r = FolderBase + @"\Firefox\rakuten\";
            directory_ff_y = FolderBase + @"\Firefox\yahoo\";
            directory_ff_a = FolderBase + @"\Firefox\amazon\";
            directory_ff_b = FolderBase + @"\Firefox\bidders\";
            directory_ff_g = FolderBase + @"\Firefox\groupon\";
            directory_ff_p = FolderBase + @"\Firefox\ponpare\";
            directory_ff_c = FolderBase + @"\Firefox\colorme\";
            // Likewise, Chrome folders belong to the gc fields.
            directory_gc_r = FolderBase + @"\Chrome\rakuten\";
            directory_gc_y = FolderBase + @"\Chrome\yahoo\";
            directory_gc_a = FolderBase + @"\Chrome\amazon\";
            directory_gc_b = FolderBase + @"\Chrome\bidders\";
            directory_gc_g = FolderBase + @"\Chrome\groupon\";
            directory_gc_p = FolderBase + @"\Chrome\ponpare\";
            directory_gc_c = FolderBase + @"\Chrome\colorme\";
        }

        /// <summary>
        /// データフォルダをチェックします
        /// </summary>
        internal void DirectoryCheck()
        {
            // Creates any missing folder. CreateDirectory also creates missing parents, so this
            // first call creates the base folder too. An I/O or permission exception is not
            // caught; it reaches the caller and leaves the remaining folders uncreated.
            if (!System.IO.Directory.Exists(directory_ie_r))
            {
                System.IO.Directory.CreateDirectory(directory_ie_r);
            }

            // Directory.Exists returns false when the path names a file rather than a folder, and
            // CreateDirectory then throws an IOException for that path.
            if (!System.IO.Directory.Exists(directory_ie_y))
            {
                System.IO.Directory.CreateDirectory(directory_ie_y);
            }

            // CreateDirectory does nothing for a folder that already exists, so each Exists test
            // skips a call that would have no effect.
            if (!System.IO.Directory.Exists(directory_ie_a))
            {
                System.IO.Directory.CreateDirectory(directory_ie_a);
            }

            if (!System.IO.Directory.Exists(directory_ie_b))
            {
                System.IO.Directory.CreateDirectory(directory_ie_b);
            }

            if (!System.IO.Directory.Exists(directory_ie_g))
            {
                System.IO.Directory.CreateDirectory(directory_ie_g);
            }

            if (!System.IO.Directory.Exists(directory_ie_p))
            {
                System.IO.Directory.CreateDirectory(directory_ie_p);
            }

            if (!System.IO.Directory.Exists(directory_ie_c))
            {
                System.IO.Directory.CreateDirectory(directory_ie_c);
            }

            // The first Firefox check also creates the Firefox parent folder, since
            // CreateDirectory makes missing parents.
            if (!System.IO.Directory.Exists(directory_ff_r))
            {
                System.IO.Directory.CreateDirectory(directory_ff_r);
            }

            if (!System.IO.Directory.Exists(directory_ff_y))
            {
                System.IO.Directory.CreateDirectory(directory_ff_y);
            }

            if (!System.IO.Directory.Exists(directory_ff_a))
            {
                System.IO.Directory.CreateDirectory(directory_ff_a);
            }

            if (!System.IO.Directory.Exists(directory_ff_b))
            {
                System.IO.Directory.CreateDirectory(directory_ff_b);
            }

            if (!System.IO.Directory.Exists(directory_ff_g))
            {
                System.IO.Directory.CreateDirectory(directory_ff_g);
            }

            if (!System.IO.Directory.Exists(directory_ff_p))
            {
                System.IO.Directory.CreateDirectory(directory_ff_p);
            }

            if (!System.IO.Directory.Exists(directory_ff_c))
            {
                System.IO.Directory.CreateDirectory(directory_ff_c);
            }

            // In the same way, the first Chrome check creates the Chrome parent folder.
            if (!System.IO.Directory.Exists(directory_gc_r))
            {
                System.IO.Directory.CreateDirectory(directory_gc_r);
            }

            if (!System.IO.Directory.Exists(directory_gc_y))
            {
                System.IO.Directory.CreateDirectory(directory_gc_y);
            }

            if (!System.IO.Directory.Exists(directory_gc_a))
            {
                System.IO.Directory.CreateDirectory(directory_gc_a);
            }

            if (!System.IO.Directory.Exists(directory_gc_b))
            {
                System.IO.Directory.CreateDirectory(directory_gc_b);
            }

            if (!System.IO.Directory.Exists(directory_gc_g))
            {
                System.IO.Directory.CreateDirectory(directory_gc_g);
            }

            if (!System.IO.Directory.Exists(directory_gc_p))
            {
                System.IO.Directory.CreateDirectory(directory_gc_p);
            }

            // The last check comes after all the others, so a failure on any earlier folder leaves
            // this one uncreated. A second run of DirectoryCheck finds all folders present and
            // creates nothing.
            if (!System.IO.Directory.Exists(directory_gc_c))
            {
                System.IO.Directory.CreateDirectory(directory_gc_c);
            }
        }
    }
}
