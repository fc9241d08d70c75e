namespace JPEmuRenamer.Services;

// The languages not yet translated: every key falls back to English, then Japanese.
public sealed partial class Loc {
}
