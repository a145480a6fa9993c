/*
 * A single vocabulary entry: the keyword, its explanation, and separate US and UK pronunciation
 * strings, each with a plain get/set property.
 */
namespace desktopEnglish.entity {

    public class Word {
        private string keyWord;
        private string explain;
        private string usPron;
        private string ukPron;
        /// <summary>
        /// Values are stored exactly as passed, so any of them may be null.
        /// </summary>
        public Word(string keyWord, string explain, string usPron, string ukPron) {
            this.KeyWord = keyWord;
            this.Explain = explain;
            this.UsPron = usPron;
            this.UkPron = ukPron;
        }

        /// <summary>
        /// Sets every field to an empty string, so a new Word never returns null text.
        /// </summary>
        public Word() {
            this.KeyWord = "";
            this.Explain = "";
            this.UsPron = "";
            this.UkPron = "";
        }

        public string KeyWord {
            get => keyWord;
            set => keyWord = value;
        }

        public string Explain {
            get => explain;
            set => explain = value;
        }

        public string UsPron {
            get => usPron;
            set => usPron = value;
        }

        public string UkPron {
            get => ukPron;
            set => ukPron = value;
        }
    }

}
