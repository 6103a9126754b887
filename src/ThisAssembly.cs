/// <summary>
/// Holds Git facts about the build as constants: branch, commit hash, commit count, dirty flag and
/// tag, plus base and semantic version parts. The tag joins the base tag, the 4 commits after it
/// and the short commit. The semantic patch, 6, equals base patch 2 plus those 4 commits. Every
/// value is a string except IsDirty.
/// </summary>
internal class ThisAssembly
{
    public class Git
    {
        public const string BaseTag = "2.0.2";
        public const string Branch = "remotes/origin/master";
        public const string Commit = "6a020cb";
        public const string Commits = "4";
        public const bool IsDirty = false;
        public const string IsDirtyString = "false";
        public const string Sha = "6a020cb614b0c7310e904aa4d6af302635becf32";
        public const string Tag = "2.0.2-4-g6a020cb";
    
        public class BaseVersion
        {
            public const string Major = "2";
            public const string Minor = "0";
            public const string Patch = "2";
        }
    
        public class SemVer
        {
            public const string DashLabel = "";
            public const string Label = "";
            public const string Major = "2";
            public const string Minor = "0";
            public const string Patch = "6";
            public const string Source = "Tag";
        }
    }
}
