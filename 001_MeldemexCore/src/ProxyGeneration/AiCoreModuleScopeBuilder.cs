/*
 * Builds the module scope that proxy types are emitted into, and can reuse dynamic assemblies
 * saved by an earlier run. Build reads a manifest in the current directory. It accepts the
 * manifest only when every versioned entry matches the executing assembly's version and every
 * listed file loads; otherwise it deletes the manifest and any matching files so generation starts
 * fresh. A new assembly name and file name are then drawn at random so they cannot clash with a
 * loaded assembly, and the loaded assemblies are handed to the new scope. SaveAssembly later
 * writes the scope's assembly and appends one manifest line per save, which the next Build reads
 * back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Meldemex.Core.ProxyGeneration
{         
    public class AiCoreModuleScopeBuilder : IAiCoreModuleScopeBuilder
    {
        #region Fields

        public const bool TryLoadDynamicAssemblyFromDiskDefault = false;
        public const string DefaultDynamicAssemblyNamePattern = "AiCore.DynamicAssembly.*";
        public const string DefaultDynamicAssemblyFileNamePattern = DefaultDynamicAssemblyNamePattern + ".dll";
        public const string DefaultDynamicAssemblyManifestFileName = "AiCore.DynamicAssembly.manifest";
        public const bool SaveDynamicAssembliesDefault = false;
        public const bool SignDynamicAssembliesDefault = true;
        /// <summary>
        /// Source of the eight random letters that replace '*' in the name patterns.
        /// </summary>
        private const string AlphaBet = "abcdefghijklmnopqrstuvwxyz";

        #endregion Fields 

        #region Constructors 

        public AiCoreModuleScopeBuilder(): 
            this(DefaultDynamicAssemblyManifestFileName, DefaultDynamicAssemblyNamePattern, DefaultDynamicAssemblyFileNamePattern, false, false, true)
        {        
        }

        public AiCoreModuleScopeBuilder(bool tryLoadAssembliesFromDisk, bool saveDynamicAssemblies):
            this(DefaultDynamicAssemblyManifestFileName, DefaultDynamicAssemblyNamePattern, DefaultDynamicAssemblyFileNamePattern, tryLoadAssembliesFromDisk, saveDynamicAssemblies, true) 
        {
        }

        /// <summary>
        /// The name patterns need a '*' for GenerateAssemblyInfo to vary the names. Without one,
        /// every attempt yields the same name, and a clash with a loaded assembly keeps the
        /// conflict loop running.
        /// </summary>
        public AiCoreModuleScopeBuilder(string dynamicAssemblyManifestFileName, string dynamicAssemblyNamePattern, string dynamicAssemblyFileNamePattern, bool tryLoadAssembliesFromDisk, bool saveDynamicAssemblies, bool signDynamicAssemblies)
        {
            this.DynamicAssemblyNamePattern = dynamicAssemblyNamePattern;
            this.DynamicAssemblyFileNamePattern = dynamicAssemblyFileNamePattern;
            this.TryLoadAssembliesFromDisk = tryLoadAssembliesFromDisk;
            this.SaveDynamicAssemblies = saveDynamicAssemblies;
            this.SignDynamicAssemblies = signDynamicAssemblies;
            this.DynamicAssemblyManifestFileName = dynamicAssemblyManifestFileName;
        }

        #endregion Constructors 

        #region Properties
        
        public string DynamicAssemblyNamePattern { get; private set; }

        public string DynamicAssemblyFileNamePattern { get; private set; }

        public bool TryLoadAssembliesFromDisk { get; private set; }

        public bool SaveDynamicAssemblies { get; private set; }

        public bool SignDynamicAssemblies { get; private set; }

        /// <summary>
        /// Unlike the other settings this has a public setter, so the manifest location can change
        /// after construction. A relative name resolves against the process's current directory.
        /// </summary>
        public string DynamicAssemblyManifestFileName { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Loading is all-or-nothing: no assembly is reused, and the saved files are removed, if
        /// the manifest is missing, holds a stale or unparseable version, or lists a file that
        /// fails to load. A fresh name is generated either way, so the returned scope has a new
        /// assembly to emit into alongside any loaded ones.
        /// </summary>
        public AiCoreModuleScope Build()
        {
            AssemblyFileInfo[] loadedAssemblies = null; 
            if (TryLoadAssembliesFromDisk)
            {
                // Short-circuit: files are loaded only after the manifest parsed successfully.
                bool loadSucceded =
                    TryFindPersistedAssemblies(out loadedAssemblies) &&
                    TryLoadPersistedAssemblies(loadedAssemblies); 

                if (!loadSucceded)
                {
                    // Drops any partly loaded list so no assembly from a failed set reaches the
                    // scope.
                    loadedAssemblies = null;

                    //try to delete the loaded assemblies first 
                    //we know the load failed so there is no turning back, let's just regenerate
                    TryDeleteSavedAssemblies();
                }
            }

            // When loading is disabled or failed, an empty array lets the name generator and the
            // loop below run with nothing to avoid or load.
            loadedAssemblies = loadedAssemblies ?? new AssemblyFileInfo[0];
            AssemblyFileInfo generatedAssemblyInfo = GenerateAssemblyInfo(loadedAssemblies);

            var scope = new AiCoreModuleScope(generatedAssemblyInfo.AssemblyName, generatedAssemblyInfo.FileName, SaveDynamicAssemblies, SignDynamicAssemblies);
            foreach (var loadedAssemblyInfo in loadedAssemblies)
            {
                scope.LoadAssembly(loadedAssemblyInfo);
            }
            return scope; 
        }

        /// <summary>
        /// Does nothing when saving is disabled. A manifest line is appended only when the
        /// weak-named module holds at least one type and the scope reports a successful save; an
        /// empty module skips TrySave entirely. The line reads "&lt;DynamicAssemblyFileName&gt;,
        /// &lt;executing assembly version&gt;", which TryFindPersistedAssemblies splits on the
        /// comma.
        /// </summary>
        public void SaveAssembly(AiCoreModuleScope moduleScope)
        {
            if (!SaveDynamicAssemblies) 
            { 
                return; 
            }

            string dynamicAssemblyFileName;

            var dynamicModule = moduleScope.ObtainDynamicModuleWithWeakName();
            var savedTypes = dynamicModule.GetTypes();
            if (savedTypes.Length > 0 && moduleScope.TrySave(out dynamicAssemblyFileName))
            {
                //at least we have one entry
                var manifestText = string.Format("{0}, {1}",
                    moduleScope.DynamicAssemblyFileName,
                    Assembly.GetExecutingAssembly().GetName().Version);

                // A failure to write the manifest comes after the assembly itself was saved. It is
                // rethrown as AiException wrapping the original exception.
                try
                {
                    File.AppendAllLines(DynamicAssemblyManifestFileName, new[]
                    {
                        manifestText
                    });
                }
                catch (Exception ex)
                {
                    throw new AiException(ex, "An error occurred while attempting to load the save the manifest file {0}", DynamicAssemblyManifestFileName);
                }
            }
        }

        /// <summary>
        /// Loops, drawing eight letters each time, until neither the assembly name nor the file
        /// name matches one in currentAssemblies. Example: the letters "kqzbtmaw" with the default
        /// patterns give "AiCore.DynamicAssembly.kqzbtmaw" and
        /// "AiCore.DynamicAssembly.kqzbtmaw.dll". With no current assemblies the first draw is
        /// accepted.
        /// </summary>
        private AssemblyFileInfo GenerateAssemblyInfo(AssemblyFileInfo[] currentAssemblies)
        {
            var randomText = new char[8];
            var generatedAssemblyInfo = new AssemblyFileInfo();

            var currentAssemblyInternalNames = currentAssemblies.Select(x => x.AssemblyName).ToArray();
            var currentAssemblyFileNames = currentAssemblies.Select(x => x.FileName).ToArray();

            var random = new Random();

            bool foundConflict = false;
            do
            {
                for (int i = 0; i < randomText.Length; i++)
                {
                    // NextDouble lies in [0, 1), so scaling by 25 and rounding gives an index from
                    // 0 to 25, always inside AlphaBet. Example: 0.5 * 25 = 12.5 rounds to 12,
                    // giving 'm'.
                    var dimension = (int)Math.Round(random.NextDouble() * (AlphaBet.Length - 1));
                    randomText[i] = AlphaBet[dimension];
                }
                // Replace substitutes every '*', so the assembly name and file name share the same
                // letters.
                generatedAssemblyInfo.AssemblyName = DynamicAssemblyNamePattern.Replace("*", new string(randomText));
                generatedAssemblyInfo.FileName = DynamicAssemblyFileNamePattern.Replace("*", new string(randomText));

                foundConflict =
                    currentAssemblyInternalNames.Contains(generatedAssemblyInfo.AssemblyName) ||
                    currentAssemblyFileNames.Contains(generatedAssemblyInfo.FileName);
            }
            while (foundConflict);

            return generatedAssemblyInfo;
        }

        /// <summary>
        /// Returns false, with assemblies null, when the manifest is absent or a two-part line has
        /// a version that fails to parse or differs from the executing assembly's version. One
        /// stale line rejects the whole manifest. Lines without exactly one comma are skipped, and
        /// an empty manifest yields true with an empty array.
        /// </summary>
        private bool TryFindPersistedAssemblies(out AssemblyFileInfo[] assemblies)
        {
            assemblies = null;

            if (!File.Exists(DynamicAssemblyManifestFileName)) { return false; }

            var list = new List<AssemblyFileInfo>();

            //at least the following tests will succeed
            //if they do not then regenerate
            Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;
            foreach (var line in File.ReadAllLines(DynamicAssemblyManifestFileName))
            {
                var split = line.Split(',');

                if (split.Length == 2)
                {
                    // Path.GetFileName drops any directory, so each file is looked up in the
                    // current directory. The version text is trimmed because SaveAssembly writes a
                    // space after the comma.
                    var info = new AssemblyFileInfo()
                    {
                        FileName = Path.GetFileName(split[0]),
                        VersionText = split[1].Trim()
                    };

                    Version version;
                    if (!Version.TryParse(info.VersionText, out version))
                    {
                        return false;
                    }

                    // Version equality compares every component, so a build with any new version
                    // number discards the saved assemblies.
                    if (version != currentVersion)
                    {
                        //regenerate
                        return false;
                    }

                    info.Version = version;
                    list.Add(info);
                }
            }

            assemblies = list.ToArray();

            return true;
        }

        /// <summary>
        /// Stops at the first file that fails to load; an empty array counts as success.
        /// </summary>
        private bool TryLoadPersistedAssemblies(AssemblyFileInfo[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                if (!LoadPersistedAssembly(assembly))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Fills ResolvedPath, Assembly and AssemblyName on the info object. Returns false if the
        /// file is missing or if reading or loading throws.
        /// </summary>
        private bool LoadPersistedAssembly(AssemblyFileInfo info)
        {
            try
            {
                // Resolved against the current directory, matching where DeleteSavedAssemblies
                // looks for the same file name.
                info.ResolvedPath = Path.GetFullPath(info.FileName);
                if (!File.Exists(info.ResolvedPath))
                {
                    return false;
                }

                //Notes:
                //1) we are not using Assembly.LoadFile(GeneratedFileName) 
                //   as this would lock the assemblies on disk making it impossible to delete.
                //2) Delete on close does not work correctly with mapping View's and the 
                //   assembly cannot be found.
                //3) If we only load the assembly once then we are making these locks 
                //   explicit and easy to manage.

                //So
                //Load the bytes of the assembly
                var bytes = File.ReadAllBytes(info.ResolvedPath);

                //Load the assembly (it is in the Load Context).
                info.Assembly = Assembly.Load(bytes);

                //keep track of the internal name of the Assembly
                info.AssemblyName = info.Assembly.GetName().Name;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Any exception from the deletion is swallowed and reported as false; files deleted before
        /// the failure stay deleted.
        /// </summary>
        public bool TryDeleteSavedAssemblies()
        {
            try
            {
                DeleteSavedAssemblies();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Deletes each file named in the manifest, then the manifest itself. It then sweeps the
        /// current directory for anything matching the file name pattern, which removes files that
        /// never got a manifest line. Versions are not checked here.
        /// </summary>
        private void DeleteSavedAssemblies()
        {
            if (File.Exists(DynamicAssemblyManifestFileName))
            {
                //at least we have one entry
                foreach (var line in File.ReadAllLines(DynamicAssemblyManifestFileName))
                {
                    var split = line.Split(',');

                    if (split.Length == 2)
                    {
                        //we expect the FileName in split[0]
                        //we dont need this is the version number but we could use it 
                        //to decide what to do if we find assembly versons are different

                        var resolvedAssemblyPath = Path.GetFileName(split[0]);

                        if (File.Exists(resolvedAssemblyPath))
                        {
                            File.Delete(resolvedAssemblyPath);
                        }
                    }
                }

                File.Delete(DynamicAssemblyManifestFileName);
            }

            //just in case not all the right data got into the manifest
            var foundFiles = Directory.GetFiles(".", DynamicAssemblyFileNamePattern);
            // With the default pattern "AiCore.DynamicAssembly.*.dll" this matches every generated
            // file, whatever its random letters.
            foreach (var file in foundFiles)
            {
                if(File.Exists(file))
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// Builder that neither loads, saves nor signs; ProxyCreator's single-argument constructor
        /// uses it.
        /// </summary>
        public static AiCoreModuleScopeBuilder GetNoLoadScopeBuilder()
        {
            return new AiCoreModuleScopeBuilder(DefaultDynamicAssemblyManifestFileName, DefaultDynamicAssemblyNamePattern, DefaultDynamicAssemblyFileNamePattern, false, false, false);
        }

        #endregion Methods 
    }

    /// <summary>
    /// Carries one assembly through the builder. For manifest entries, FileName and
    /// VersionText/Version come from the manifest, and LoadPersistedAssembly sets ResolvedPath,
    /// Assembly and AssemblyName. For the new assembly, GenerateAssemblyInfo fills only
    /// AssemblyName and FileName.
    /// </summary>
    public class AssemblyFileInfo
    {
        #region Properties

        public string FileName { get; set; }

        public string ResolvedPath { get; set; }

        public string VersionText { get; set; }

        public Version Version { get; set; }

        public Assembly Assembly { get; set; }

        public string AssemblyName { get; set; }

        #endregion Properties 
    }
}
