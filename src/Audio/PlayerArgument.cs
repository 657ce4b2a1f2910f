/*
 * Bundles the clip lookup and source pool that the hooks build and BgmPlayer reads; both
 * references are fixed at construction.
 */
namespace PrimeFramework.Audio
{
    public class PlayerArgument
    {
        public readonly ClipScriptableObject Clip;
        public readonly SourcePool Pool;

        public PlayerArgument(ClipScriptableObject clip, SourcePool pool)
        {
            Clip = clip;
            this.Pool = pool;
        }
    }
}
