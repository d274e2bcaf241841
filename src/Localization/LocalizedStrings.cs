/*
 * Gives the rest of the program typed, culture-aware access to text stored in an embedded resource
 * set. Each static accessor hands one fixed key to a single lazily created ResourceManager and
 * returns whatever string it finds. The manager and the lookup culture live in two static fields
 * shared by every accessor. The first call of any accessor builds the manager, and a change to
 * Culture affects every later lookup across the process. No call order is required, and callers
 * may set Culture first or not at all.
 */
namespace Localization {
    /// <summary>
    /// Tells the debugger to treat the class as non-user code, so when Just My Code is enabled,
    /// stepping passes over these one-line lookups.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class LocalizedStrings {
        
        /// <summary>
        /// Cached manager shared by all accessors. It is null until the ResourceManager getter
        /// first runs and is never reset afterwards, so one instance serves the rest of the
        /// process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every lookup. It starts as null, and ResourceManager.GetString treats
        /// a null culture as the current thread's CurrentUICulture, so by default each call follows
        /// whatever UI culture the calling thread has at that moment.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// All members are static, so no code needs an instance. The attribute keeps code analysis
        /// from flagging this parameterless constructor as never called.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedStrings() {
        }
        
        /// <summary>
        /// Marked Advanced so editors hide it from default completion lists. Most code uses the
        /// named accessors, and every one of them routes through this property.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Lazy creation with no lock. If two threads arrive while the field is still null,
                // each builds its own manager over the same base name and assembly, and the later
                // assignment is the one kept. Both instances read the same resources, so callers
                // get the same strings either way.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the manifest name of the embedded neutral resources
                    // in the assembly that defines this class, and culture-specific text is looked
                    // for in satellite assemblies under the same name. If no usable resources
                    // exist at all, a later GetString call throws MissingManifestResourceException
                    // instead of returning null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Localization.dlld324s2393eb3fSLSqpFljHML06uXlmDS5jDpHrmLWdC2OssRTPAgleG6cQ8", typeof(LocalizedStrings).Assembly);
                    // Assigned through a local so the shared field only ever holds a fully
                    // constructed manager.
                    resourceMan = temp;
                }
                // Every call after the first returns the cached instance and skips construction.
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // Any CultureInfo is accepted, and one without matching resources falls back. For
                // example, with Culture set to fr-CA the manager tries fr-CA, then fr, then the
                // neutral resources, and returns the first string it finds under the key.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each accessor does a fresh lookup on every call rather than caching the text, so a
        /// Culture change takes effect on the next call. The key is an opaque identifier that must
        /// exist in the resource file. If it is absent from every culture in the fallback chain,
        /// GetString returns null, so callers that concatenate or format the result should allow
        /// for that.
        /// </summary>
        internal static string NoPermissionsToBackupFileTitle() {
            return ResourceManager.GetString("LNBBGMOMHNLBDNFBBOEIOBGEFNMBJGANHJAK", resourceCulture);
        }
        
        /// <summary>
        /// The numbered accessors work exactly like the named ones. Only the key string decides
        /// which entry is read, so renaming a method leaves the lookup unchanged, while editing its
        /// key string points it at a different entry or at none.
        /// </summary>
        internal static string LocalizedText002() {
            return ResourceManager.GetString("IENOEHAONMJPBHHAINGDLOGFMBIHKNGOBGPG", resourceCulture);
        }
        
        internal static string LocalizedText003() {
            return ResourceManager.GetString("OHJBJLCINNKAKCKHKAJPBDAFDEELJMGFBEHJ", resourceCulture);
        }
        
        /// <summary>
        /// Returns the stored subject text exactly as it is; nothing here inserts names, dates or
        /// other values into it.
        /// </summary>
        internal static string ReportEmailDefaultSubject() {
            return ResourceManager.GetString("BLNNJIAMAJNLJJGFECGNPLDLGLGELGHBALCO", resourceCulture);
        }
        
        internal static string LocalizedText005() {
            return ResourceManager.GetString("CMFDKJBBBIEOLBEENLDBLKKFDBANDJAMACGG", resourceCulture);
        }
        
        /// <summary>
        /// Because the lookup repeats on each call, a banner fetched again after a Culture change
        /// comes back in the new language.
        /// </summary>
        internal static string NoBackupInformationBanner() {
            return ResourceManager.GetString("PHBFPACCMEJECIIPMJOJEIFDLIKMHLMNOBAM", resourceCulture);
        }
        
        internal static string LocalizedText007() {
            return ResourceManager.GetString("LJFDANDBNAIGPBBOEFBDBJLCGCLGDGCMMAMF", resourceCulture);
        }
        
        internal static string LocalizedText008() {
            return ResourceManager.GetString("JLEOBFJOENOKBEFOOCGPELNDCADNOHAGPIHO", resourceCulture);
        }
        
        internal static string LocalizedText009() {
            return ResourceManager.GetString("AJKANCMDNLNHHCDKLJPDFGEHHOPJAKBEBLDH", resourceCulture);
        }
        
        /// <summary>
        /// The import and backup close-button captions are separate entries, so each can be worded
        /// or translated on its own, and editing one never alters the other.
        /// </summary>
        internal static string ImportCloseButtonText() {
            return ResourceManager.GetString("BPGPNACGKPHHPANNPJGNJPMCMJCFMJJDJCMF", resourceCulture);
        }
        
        internal static string BackupCloseButtonText() {
            return ResourceManager.GetString("DGLPBKCCOCFFMDGFFNCCIHEBAMKNMJMKNLKA", resourceCulture);
        }
        
        internal static string LocalizedText012() {
            return ResourceManager.GetString("EMIPGJKACNHBGLNOAOONLODOEBMJEGHBCJPL", resourceCulture);
        }
        
        internal static string LocalizedText013() {
            return ResourceManager.GetString("NEEBCNGJOMPGMNBLKCKKLNMNICMAFLEOOABO", resourceCulture);
        }
        
        internal static string LocalizedText014() {
            return ResourceManager.GetString("PLIOKOBIJLECIEBNDGEHALBOKPALMEBANNFA", resourceCulture);
        }
        
        internal static string LocalizedText015() {
            return ResourceManager.GetString("ADPNOHDMGDDHCHIGEFPEBFFLLACHHONBKFGG", resourceCulture);
        }
        
        internal static string LocalizedText016() {
            return ResourceManager.GetString("LKAKGGEAKGNAMEEHALOMMEFMBGLGMCHEIJEI", resourceCulture);
        }
        
        internal static string LocalizedText017() {
            return ResourceManager.GetString("DHHHNLLGGJHONNJPHEIEFKJOLICBBIFIOMAJ", resourceCulture);
        }
        
        internal static string LocalizedText018() {
            return ResourceManager.GetString("HKOCDFFCAPDPEDEGNCLDOABEHOCEHOMEFJKG", resourceCulture);
        }
        
        internal static string LocalizedText019() {
            return ResourceManager.GetString("PICKGNFGICOIKIJIJHHKIMMCOMGAAHBFCAOI", resourceCulture);
        }
        
        internal static string LocalizedText020() {
            return ResourceManager.GetString("OOBAFBCHJLOCAONIPLEIPAOLJPPMNGCKNNIL", resourceCulture);
        }
        
        internal static string LocalizedText021() {
            return ResourceManager.GetString("DOCMDJOANKNHDNIKPKBCLMCGLJONEBBJIONO", resourceCulture);
        }
        
        internal static string LocalizedText022() {
            return ResourceManager.GetString("NDJIIMHIBKCCMAFCOJBMHKBCEDOKBLONNGMB", resourceCulture);
        }
        
        internal static string LocalizedText023() {
            return ResourceManager.GetString("GIMCPMIHCNAOJOPEIKNGFIPBIDHNDKOBHKLI", resourceCulture);
        }
        
        internal static string LocalizedText024() {
            return ResourceManager.GetString("LGLILFPJKIPPPOGCNEBOMBMNJOIOPNPACJON", resourceCulture);
        }
        
        internal static string EmailServerSaveLocation() {
            return ResourceManager.GetString("NHAIDIHLOICNCDPDIJHGIPJNBNJEMLPNMJLI", resourceCulture);
        }
        
        internal static string LocalizedText026() {
            return ResourceManager.GetString("AHDIAPGNAGGBPGJJDEIFHDCICNKAKMMODEIO", resourceCulture);
        }
        
        /// <summary>
        /// The wizard title and the outcome titles that follow are independent keys. This class
        /// does no selection, so the caller decides which outcome title to show.
        /// </summary>
        internal static string BackupWizardTitle() {
            return ResourceManager.GetString("LPCGDHJHKFNCBHENHKOOKOLMKGAFIOPCKGKM", resourceCulture);
        }
        
        internal static string BackupFailedTitle() {
            return ResourceManager.GetString("OMGKGGCHOFELJDNGHBJDICMKBKJPIABNEMOG", resourceCulture);
        }
        
        internal static string BackupCancelledTitle() {
            return ResourceManager.GetString("NKHLAIBECAKHLMMOKKPEFCHGMCHJKKLJEHCN", resourceCulture);
        }
        
        internal static string BackupSucceededTitle() {
            return ResourceManager.GetString("LNBMDOJBOJGHPILOFBEAFDEBLDMDPICODIKM", resourceCulture);
        }
        
        /// <summary>
        /// Only the message text is supplied here; no file-name checking happens in this class.
        /// </summary>
        internal static string ReservedBackupFileNameError() {
            return ResourceManager.GetString("CEGLAMGDJFMGBEAPPDFMDKFNILJNIODPJFBL", resourceCulture);
        }
        
        /// <summary>
        /// The message and title for an existing backup file are separate entries, fetched by two
        /// separate calls.
        /// </summary>
        internal static string BackupFileExistsMessage() {
            return ResourceManager.GetString("BILJLEEABGEILHJMAHENACMHKCHLAMPBIOPB", resourceCulture);
        }
        
        internal static string BackupFileExistsTitle() {
            return ResourceManager.GetString("OEPNJMLCCGLJCILHCDPPCPKMNPFFKGPHGMEH", resourceCulture);
        }
        
        internal static string LocalizedText034() {
            return ResourceManager.GetString("BJGLJFGPEMDNHDCMKAKHCGEFOLIOGKHJJLAJ", resourceCulture);
        }
        
        internal static string BackupFileNotFoundTitle() {
            return ResourceManager.GetString("AHOKOFBNJIBMAPCLFHGNBFOJLJOODACDAOCK", resourceCulture);
        }
        
        internal static string LocalizedText036() {
            return ResourceManager.GetString("NIKDNIDPOBHEEFNBHDEPNOGLPNFAPNKJIHIJ", resourceCulture);
        }
        
        /// <summary>
        /// Banner texts such as this one and the following ones are plain strings; any condition
        /// that decides when a banner appears lies outside this class.
        /// </summary>
        internal static string NoSearchPathsBanner() {
            return ResourceManager.GetString("CAJAHMEPFOLJMOCPLDMPKNKIMMBEIAGCGKMM", resourceCulture);
        }
        
        internal static string LocalizedText038() {
            return ResourceManager.GetString("FAAFEBIJIKMHAONMBHHAJCLICKDOONPJLBPM", resourceCulture);
        }
        
        internal static string NoBackupFileLocatedBanner() {
            return ResourceManager.GetString("DHDEHLLKAELNGALNLJIJABIMLDJDJIDKCFHG", resourceCulture);
        }
        
        internal static string InaccessibleBackupFolderBanner() {
            return ResourceManager.GetString("NMBBBBJHLJMEAJBJKBLCMNOHLOIAKEGKCPIG", resourceCulture);
        }
        
        internal static string NoNetworkConnectionBanner() {
            return ResourceManager.GetString("GKABPDDPILCIAPFMCJEDLMEEDGIOJACHBOIM", resourceCulture);
        }
        
        internal static string LocalizedText042() {
            return ResourceManager.GetString("PKPFLMONDIIEIPGNBPDBABLGJNPABEDBOJJB", resourceCulture);
        }
        
        /// <summary>
        /// The import and backup path-length messages use different keys, so each flow can explain
        /// the limit in its own words, while both can share PathTooLongTitle.
        /// </summary>
        internal static string ImportPathTooLongMessage() {
            return ResourceManager.GetString("LNNAFLBFDHPCMEHKJKFGOAMCGAEOLJDBFIJB", resourceCulture);
        }
        
        internal static string BackupPathTooLongMessage() {
            return ResourceManager.GetString("ENEMJGBBBIALLPHGCEIFMLLPHAOIBEPFMLFD", resourceCulture);
        }
        
        internal static string LocalizedText045() {
            return ResourceManager.GetString("BFACGHAFDGNAGCOIMJKONLMLIDNPNFMGIEEP", resourceCulture);
        }
        
        /// <summary>
        /// An error-style entry kept apart from the NoDiskSpaceMessage and NoDiskSpaceTitle pair
        /// further down. Each lookup is independent, so changing one leaves the others as they are.
        /// </summary>
        internal static string LowDiskSpaceError() {
            return ResourceManager.GetString("GCDBCEOFNKBECLMFMBGCDFNKPGKJDJAHOPCG", resourceCulture);
        }
        
        internal static string LocalizedText047() {
            return ResourceManager.GetString("CLDOLNJDJPLKALPEHAMFBBAJCMBBILFBDGMA", resourceCulture);
        }
        
        internal static string LocalizedText048() {
            return ResourceManager.GetString("FHOEHIHNHPENLAGNJNDLFKIIJKDKIOEHLMKB", resourceCulture);
        }
        
        internal static string LocalizedText049() {
            return ResourceManager.GetString("OALIMGHCEEBBHINDMMLIIOJLFNCHAPCNPDFP", resourceCulture);
        }
        
        internal static string LocalizedText050() {
            return ResourceManager.GetString("GCBNKBENPNJOLMBKAMOBFGEPGGPBGEJJMLOE", resourceCulture);
        }
        
        /// <summary>
        /// Source and destination controls read separate keys even where their wording may match,
        /// so the two sides can be translated independently.
        /// </summary>
        internal static string SourceBrowseButtonText() {
            return ResourceManager.GetString("GNMGMANAEFHJFIAEFBHDDOHPJOMDOFOAMJNJ", resourceCulture);
        }
        
        internal static string SourceFtpAddressLabelText() {
            return ResourceManager.GetString("BOCBFEKMHPAJBNIENBGLLGBPBHLBDIIFBMBJ", resourceCulture);
        }
        
        internal static string DestinationBrowseButtonText() {
            return ResourceManager.GetString("MLLMJFMNDLFGMLGGLCLDEEDLKCKOKPCOKBLO", resourceCulture);
        }
        
        internal static string DestinationFtpAddressLabelText() {
            return ResourceManager.GetString("GABGAFIOJNKNODMECLJMBDPBOHHIBMGLALHD", resourceCulture);
        }
        
        /// <summary>
        /// Supplies only the caption for the password field; no credential value passes through
        /// this class.
        /// </summary>
        internal static string DestinationPasswordLabelText() {
            return ResourceManager.GetString("GHMFODEAMDJPMINFJFMKDCFCFACDADNBJFJM", resourceCulture);
        }
        
        internal static string DestinationPortLabelText() {
            return ResourceManager.GetString("PMNKBJCDGMFELBFFAKPAKOCIDANGOHOKIGIM", resourceCulture);
        }
        
        internal static string DestinationTestFtpConnectionButtonText() {
            return ResourceManager.GetString("FJMCEDGDOBINLCENEPJHBHECPOMPMJNKDIEK", resourceCulture);
        }
        
        internal static string DestinationUsePassiveModeCheckboxText() {
            return ResourceManager.GetString("OMPLFMIANHLLKMFAMLOHBJELAIPCPDDDAKNC", resourceCulture);
        }
        
        internal static string DestinationUserNameLabelText() {
            return ResourceManager.GetString("ICNHAAPIEBPLJDHCCHMKGCEIKMEDOFELHDLE", resourceCulture);
        }
        
        internal static string SourcePasswordLabelText() {
            return ResourceManager.GetString("NKEMKIDPOFLBBGAFOFEKDEIHKFCMFEDOKAKG", resourceCulture);
        }
        
        /// <summary>
        /// Returns the error wording only; the address itself is never seen or checked here.
        /// </summary>
        internal static string InvalidFtpAddressError() {
            return ResourceManager.GetString("DLCDKEGMHHIJFDOHMKFMFFEIFCMIADBNHDKH", resourceCulture);
        }
        
        internal static string LocalizedText062() {
            return ResourceManager.GetString("KFELBIHBAEDCNEIHCDDFPPOJJDFGGGKIFBBF", resourceCulture);
        }
        
        internal static string SourcePortLabelText() {
            return ResourceManager.GetString("ELBMCPDBGAPKNLMJCBKJKEPICHKDJLOHFKGF", resourceCulture);
        }
        
        internal static string SourceTestFtpConnectionButtonText() {
            return ResourceManager.GetString("DONNJOFBAFINDBALKCKPDKBMGONBBEIEFNDN", resourceCulture);
        }
        
        internal static string SourceUsePassiveModeCheckboxText() {
            return ResourceManager.GetString("NIPFLEJFCCFNLJEHLGMIDBPLNNBANPEPPBOA", resourceCulture);
        }
        
        internal static string SourceUserNameLabelText() {
            return ResourceManager.GetString("JEANJPKJAPJPMPJMLDBBKCKHJMOGKBCMEGIO", resourceCulture);
        }
        
        internal static string LocalizedText067() {
            return ResourceManager.GetString("LGBGINPKPJLKPEPJEDCHPIMHJIOKPNHBNLAL", resourceCulture);
        }
        
        /// <summary>
        /// Like the other error texts, this is looked up with the same shared culture, so it
        /// matches the language of the labels around it.
        /// </summary>
        internal static string EmptyUserNameError() {
            return ResourceManager.GetString("KFJIENPNCFKILEMJPOLBJOJLNGODCMLBNLAE", resourceCulture);
        }
        
        /// <summary>
        /// The FTP, email and local-machine save-location names are three distinct entries, letting
        /// each option be named separately.
        /// </summary>
        internal static string FtpServerSaveLocation() {
            return ResourceManager.GetString("JLCNLOBABAHJKLCAJGPMEJAODEBPGAICNGMC", resourceCulture);
        }
        
        internal static string LocalizedText070() {
            return ResourceManager.GetString("LDOCADKCLNOOMAOPGNMOIODELOOBKKMEGIGM", resourceCulture);
        }
        
        internal static string LocalizedText071() {
            return ResourceManager.GetString("FLIPBNPBKNCLPLLGOKEEEPJJLJCNPLDDBHCN", resourceCulture);
        }
        
        internal static string LocalizedText072() {
            return ResourceManager.GetString("ICAMKAANNPJCGLJFPIOCMPKHGFEPLHLGGFLG", resourceCulture);
        }
        
        internal static string LocalizedText073() {
            return ResourceManager.GetString("DNGJMHBFJLFDGLAJDOJOLFEPGOHJKFHPEEAF", resourceCulture);
        }
        
        internal static string SelectBackupFileInstruction() {
            return ResourceManager.GetString("PGFGCJKDPJGGMJNOLHFIADJLDEJNFMIDKCGK", resourceCulture);
        }
        
        /// <summary>
        /// Status text returned as stored; if it is meant to include a profile name, the caller has
        /// to add it.
        /// </summary>
        internal static string ImportingProfileStatus() {
            return ResourceManager.GetString("CKOLKLHGPEJAKFJNJFAGCJNMFCOBGGHNNKLD", resourceCulture);
        }
        
        internal static string ImportProfilesInstruction() {
            return ResourceManager.GetString("CLBHABGMEHDAJIMKDBKEDNPDDJJOMLEPCNIL", resourceCulture);
        }
        
        /// <summary>
        /// Unlike the other accessors, this is a property, and its key is the readable word
        /// Location, the same as its name. Both forms perform the identical GetString lookup with
        /// resourceCulture.
        /// </summary>
        internal static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        /// <summary>
        /// The message and title for the no-disk-space case are fetched separately, so a caller
        /// needs two calls to build a complete prompt.
        /// </summary>
        internal static string NoDiskSpaceMessage() {
            return ResourceManager.GetString("GMAEEOINOGHHOLCMFBPKGBJJKMMAAGKKIFFI", resourceCulture);
        }
        
        internal static string NoDiskSpaceTitle() {
            return ResourceManager.GetString("LDJCMINIILHHEKOEBPNJNECEAPOIMOAHDOJA", resourceCulture);
        }
        
        internal static string PathTooLongTitle() {
            return ResourceManager.GetString("JCHBEPALFJKDPIPCHOPCNNKOHEEMNMHKCEFK", resourceCulture);
        }
        
        internal static string LocalizedText080() {
            return ResourceManager.GetString("ONIEIGOPCIGMFGCIJILNLODEIOJLENGLMIAN", resourceCulture);
        }
        
        internal static string NetworkNotAvailableTitle() {
            return ResourceManager.GetString("IKLHBAKMGOADIIMDPACGNIAEJECFPAJLDGOH", resourceCulture);
        }
        
        internal static string BackupDirectoryCreatedBanner() {
            return ResourceManager.GetString("HDLFILHBBBFIPFGHHKCNBMJLDPEEDJCBBBFG", resourceCulture);
        }
        
        internal static string LocalizedText083() {
            return ResourceManager.GetString("OLEIPEMPAKKKIOLOLOOEFPPGFFJMBJFMFKAA", resourceCulture);
        }
        
        /// <summary>
        /// Returned unformatted. If the stored text has a placeholder for a count, the caller must
        /// fill it after this call, for example with string.Format.
        /// </summary>
        internal static string ImportedProfilesCount() {
            return ResourceManager.GetString("GIIPEJIKPEDHJCPDDJEIAALLGMAJENPKJLIM", resourceCulture);
        }
        
        internal static string LocalFolderName() {
            return ResourceManager.GetString("JDNFFPMNLNANIGIHENOBAOMLLADNJLJPGHJB", resourceCulture);
        }
        
        internal static string LocalMachineSaveLocation() {
            return ResourceManager.GetString("GCCAJDMJBOMLHAMCAGFGCAGDEBJGACIDEHKA", resourceCulture);
        }
        
        internal static string LocalizedText087() {
            return ResourceManager.GetString("FCJEKJBBNGFPFLFMHJHNHJMKFMPNDGGIJKIC", resourceCulture);
        }
        
        internal static string LocalizedText088() {
            return ResourceManager.GetString("AOKDHKICPNFEJIKHDPKDLAMGMOPJJANNKHGF", resourceCulture);
        }
        
        internal static string LocalizedText089() {
            return ResourceManager.GetString("CKACHOBCAEDIMEHKILEDMPGEGMAPCLPJCHMF", resourceCulture);
        }
        
        internal static string LocalizedText090() {
            return ResourceManager.GetString("GNKDADLKMPBFFJGIPKLIPMGKAANPLGFEOPIF", resourceCulture);
        }
        
        internal static string LocalizedText091() {
            return ResourceManager.GetString("MMHKMMNCBGPNDJGHBMAIOHPPIDIOFLGFCHLK", resourceCulture);
        }
        
        /// <summary>
        /// The authentication and data-file encryption errors are separate keys, so each setting
        /// can report its own wording.
        /// </summary>
        internal static string InvalidAuthenticationEncryptionLevelError() {
            return ResourceManager.GetString("IEBKNAGFHOKJBBCLCABPIJKDGCPHDJFJJFLL", resourceCulture);
        }
        
        /// <summary>
        /// Link captions are plain text like everything else here; this class attaches no action to
        /// them.
        /// </summary>
        internal static string CheckPermissionsLink() {
            return ResourceManager.GetString("IAFPHDPMAKPKAHJCDMDOCHAHNPHAHCDEOFCB", resourceCulture);
        }
        
        internal static string OpenNetworkConnectionsLink() {
            return ResourceManager.GetString("GADPALFLHDELPOMFMGLACODPBLGHDHLFLBEE", resourceCulture);
        }
        
        internal static string LocalizedText095() {
            return ResourceManager.GetString("DCEDIIHCMLOANBNFIEHCBEKJNAPPDJCKANLD", resourceCulture);
        }
        
        internal static string LocalizedText096() {
            return ResourceManager.GetString("CIIOMKGMMPPGPHNACBMCKBDNLJMFPBHOFGCB", resourceCulture);
        }
        
        internal static string LocalizedText097() {
            return ResourceManager.GetString("BOOPHLKCMOJNCAFENBHFGMGEJDBOFLDEHHEM", resourceCulture);
        }
        
        /// <summary>
        /// The profile and backup-file selection errors are separate entries, so each can name
        /// exactly what is missing.
        /// </summary>
        internal static string NoProfileCheckedError() {
            return ResourceManager.GetString("BPLACLEHJGMEOGHEFIGGCCONOPNPHEEFBGDP", resourceCulture);
        }
        
        internal static string NoBackupFileSelectedError() {
            return ResourceManager.GetString("DJGIFDAHJCJAEKIBPLLHGKDMLHMPLDMGMBON", resourceCulture);
        }
        
        internal static string LocalizedText100() {
            return ResourceManager.GetString("EDFPOPPCMAMFMMEIOJKMFDIPIDBHPKDGKGOO", resourceCulture);
        }
        
        /// <summary>
        /// The email-address and mail-server errors come from different keys, letting each field
        /// report its own message.
        /// </summary>
        internal static string InvalidEmailAddressError() {
            return ResourceManager.GetString("MFHOPKHHEJHKELICAEJKLEMBDHOLPJAMMLPC", resourceCulture);
        }
        
        internal static string InvalidDataFilesEncryptionError() {
            return ResourceManager.GetString("GEKNFPKIIMJJAFKANONNMONLJCFCOIKGMAKP", resourceCulture);
        }
        
        internal static string InvalidMailServerError() {
            return ResourceManager.GetString("BAADCNKCBHNMCAFLOOAIALNDOCFOMNEGPGFK", resourceCulture);
        }
        
        internal static string LocalizedText104() {
            return ResourceManager.GetString("LKBEOGAFAMMNIBHJIKPLPAKJMFNOMBBFHBLE", resourceCulture);
        }
        
        internal static string LocalizedText105() {
            return ResourceManager.GetString("HFLBJMCNCOJGOALGHGMEIGKOGKMKCKIBNPOH", resourceCulture);
        }
        
        internal static string LocalizedText106() {
            return ResourceManager.GetString("ELIKMBMEFJIBIODOGLGFAHDFNHOOHHANFJGK", resourceCulture);
        }
        
        internal static string BackupSucceededSummary() {
            return ResourceManager.GetString("HNHEIHEKFABPLLNOMPKMEBPOAJHFJDBPDAJF", resourceCulture);
        }
        
        /// <summary>
        /// Any placeholders in the progress text stay exactly as stored. If the key were missing,
        /// GetString would return null, and passing that null to string.Format as the format throws
        /// ArgumentNullException, so this entry must exist at least in the neutral resources.
        /// </summary>
        internal static string BackupProgressFormat() {
            return ResourceManager.GetString("HPMBIBBGPOACBPDOFNKIFDEOHFNCBGBNDCHG", resourceCulture);
        }
        
        internal static string LocalizedText109() {
            return ResourceManager.GetString("KNPHAKDCNKIMNAMOKKJNJPMPBAIMLDJEMNCN", resourceCulture);
        }
        
        /// <summary>
        /// Each folder-browser description has its own key, so the source, destination, move,
        /// backup folder and backup location dialogs can each carry different wording.
        /// </summary>
        internal static string SourceFolderBrowserDescription() {
            return ResourceManager.GetString("LDNGCJKIINLFGBAENMKJODANKKIGNHHPHHPP", resourceCulture);
        }
        
        internal static string DestinationFolderBrowserDescription() {
            return ResourceManager.GetString("FIEBKFAPLJPLCAANBFHLMKNFHBIPKMHJEDGI", resourceCulture);
        }
        
        internal static string LocalizedText112() {
            return ResourceManager.GetString("FPCPHENMBCICKKLJHNBMLKPJEIOLKHFDGNBK", resourceCulture);
        }
        
        /// <summary>
        /// Paired in purpose with ImportingProfileStatus but stored under a different key, so the
        /// two status lines are translated separately.
        /// </summary>
        internal static string RemovingProfileStatus() {
            return ResourceManager.GetString("DMNLPCEPPEGMEKAPFBPCIJEJIMFNBDBLOFJH", resourceCulture);
        }
        
        internal static string MoveFolderBrowserDescription() {
            return ResourceManager.GetString("BFANKOJAANBLGOGCHBNCHLKNCLBGMBLEEFAD", resourceCulture);
        }
        
        internal static string SelectProfilesInstruction() {
            return ResourceManager.GetString("OCJIHHPCGEHIAFMEKHILGKKBFNLLJNPMOCHN", resourceCulture);
        }
        
        internal static string LocalizedText116() {
            return ResourceManager.GetString("PGEBEIFNJFOJEGDFPBOFCDNODMIOLPHKCDDL", resourceCulture);
        }
        
        internal static string LocalizedText117() {
            return ResourceManager.GetString("OHDOJNLBAJMNIJIJPAONBPOMKAFIJOOADIPM", resourceCulture);
        }
        
        internal static string LocalizedText118() {
            return ResourceManager.GetString("CPDMHDCEFMLGFCFJDJCIIPMEPGMADFKGHHJB", resourceCulture);
        }
        
        internal static string BackupFolderBrowserDescription() {
            return ResourceManager.GetString("MPCLJOBJJNNEFMMKBOGILGFJKBJPMCFKGDCI", resourceCulture);
        }
        
        internal static string BackupLocationBrowserDescription() {
            return ResourceManager.GetString("FBOKECJPGHEIGKACJLCIAGHJLOLIDBJCKIFO", resourceCulture);
        }
        
        internal static string LocalizedText121() {
            return ResourceManager.GetString("HIAOJILLBKIDNGEALBCCKOPJJPHMJDGDELEJ", resourceCulture);
        }
        
        /// <summary>
        /// The instruction texts in this group are returned as whole strings, and the caller
        /// chooses which one fits the current step.
        /// </summary>
        internal static string AutomatedProfileSettingsInstruction() {
            return ResourceManager.GetString("BKMONEOINEJDMEELECIKNHPAKJLOAOLNKLDH", resourceCulture);
        }
        
        internal static string CreateProfileInstruction() {
            return ResourceManager.GetString("JOOJONFABCLAOGHJHFPEGLPKIJMNBNMNOBIF", resourceCulture);
        }
        
        internal static string ImportCompletedInstruction() {
            return ResourceManager.GetString("POANOFOEBJMMNKDGPJGCCEOIFHGFIMCNCMAK", resourceCulture);
        }
        
        internal static string LocalizedText125() {
            return ResourceManager.GetString("MNGDKFDIFLHMBJIABMNJKLHHJEMINALNBNBI", resourceCulture);
        }
        
        internal static string LocalizedText126() {
            return ResourceManager.GetString("OGABGPBCMFIKIAINBCJEHMIAFPMEHDBJDDNJ", resourceCulture);
        }
        
        internal static string LocalizedText127() {
            return ResourceManager.GetString("HOAMMMKJJOJFMMEDFNCLDMHEGBOEEKFIINBF", resourceCulture);
        }
        
        /// <summary>
        /// There is one instruction per connection type, PC to FTP, FTP to FTP and PC to PC.
        /// Picking among them is left to the caller.
        /// </summary>
        internal static string PcToFtpInstruction() {
            return ResourceManager.GetString("CIGFMLGKJCCEEBHOFLGGONLBHAAIOLMGJJMB", resourceCulture);
        }
        
        internal static string FtpToFtpInstruction() {
            return ResourceManager.GetString("PEHPOPJDKOGHAEOOAEDBJBBBJCMNPKBJDLBG", resourceCulture);
        }
        
        internal static string PcToPcInstruction() {
            return ResourceManager.GetString("ICBBPANFLOEGOJKDBDHKAFOPBHHALBBDMEKA", resourceCulture);
        }
        
        /// <summary>
        /// Its matching title is BackupFileNotFoundTitle; the two texts are read by separate calls.
        /// </summary>
        internal static string BackupFileNotFoundMessage() {
            return ResourceManager.GetString("AHPKMNDKMMDMIAJILJBMCNPEGCKHJAPJKICM", resourceCulture);
        }
        
        internal static string LocalizedText132() {
            return ResourceManager.GetString("ODKJMPHEJDFNLNNJLOGKPCPDLDLNEGHOGMGG", resourceCulture);
        }
        
        internal static string LocalizedText133() {
            return ResourceManager.GetString("KFNDIGFAFPNKAHEBIGFJLFPJLNFGHHJOHLNL", resourceCulture);
        }
        
        /// <summary>
        /// A link caption returned the same way as the others, through the shared manager and
        /// resourceCulture.
        /// </summary>
        internal static string SearchForBackupFilesLink() {
            return ResourceManager.GetString("OILHEFDICHEJCMFJEDEBCIJGFDONKIAILGCA", resourceCulture);
        }
        
        internal static string SelectConnectionTypeInstruction() {
            return ResourceManager.GetString("DCIKFNHOPPFFAONOIIPHOGEGELIFFFCFLPDI", resourceCulture);
        }
        
        /// <summary>
        /// Pairs with NoPermissionsToBackupFileTitle near the top of the class. The title and the
        /// body are separate entries, each resolved through the same culture fallback.
        /// </summary>
        internal static string NoPermissionsToBackupFileMessage() {
            return ResourceManager.GetString("PIHOKHNDLCBHBNHHJIPHCDLGKBFFJBPDDFMC", resourceCulture);
        }
    }
}
