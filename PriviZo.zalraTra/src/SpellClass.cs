using System;

using System.Resources;

namespace PriviZo.zalraTra {
	/// <summary>
    /// SpellOptions the options will send to spell class.
    /// </summary>
    [Flags()]
    public enum SpellOptions {
        /// <summary>
        /// return first letter only.
        /// </summary>
        FirstLetterOnly = 0x1,
        /// <summary>
        /// Translate unknow word to interrogation character("?").
        /// </summary>
        TranslateUnknowWordToInterrogation = 0x2,
        /// <summary>
        /// Enable return unicode letter.
        /// </summary>
        EnableUnicodeLetter = 0x4
    }
    /// <summary>
    /// Chinese word to PinYin translate.
	/// </summary>
    public static class SpellClass {
        /// <summary>
        /// pinyin String[] of music. for private use only.
        /// </summary>
        private static readonly string[] _spellMusicCode;
        /// <summary>
        /// Being static readonly, these tables can only be assigned in a field initializer or the
        /// static constructor, so all of them are set up before any SpellClass member runs and
        /// cannot be replaced afterwards.
        /// </summary>
        private static readonly int[,] _spellCodeIndex;
        /// <summary>
        /// Counterpart of _charIndex2 below, which is the unicode table.
        /// </summary>
        private static readonly string[] _charIndex;
        private static readonly string[] _charIndex2; // for unicode
    }
}
