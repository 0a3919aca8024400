/*
 * Finds and masks keywords in text with a static character trie that Init builds once. Find and
 * both Replace overloads go through find, which scans left to right and records, for each start
 * index, the length of the longest keyword beginning there, then resumes after it. Find returns
 * the distinct matched substrings. Replace either stars them out or splices in a callback's text.
 * All of them throw InvalidOperationException until Init has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Blaze.Framework.Sensitives
{
	public class WordFilter
	{
	    private static FilterKeyWordsNode mRoot;

		#region Public Methods
		public static bool Find(string text, out string[] keyWords)
		{
			keyWords = find(text).Select(p => text.Substring(p.Key, p.Value)).Distinct().ToArray();

		    return keyWords.Length > 0;
		}

	    public static void Init(string[] keyWords)
        {
            // A second Init keeps the first trie, so later keyword lists are ignored.
            if (mRoot != null)
            {
                return;
            }

            mRoot = new FilterKeyWordsNode();

            List<string> keyWordList = keyWords
                .Distinct()
                .OrderBy(p => p)
                .ThenBy(p => p.Length)
                .ToList();

            // Prefixes are inserted by rising length, and a node is marked as an end when its
            // prefix is itself a keyword. For ab and abc, length 2 adds a and then b (end), and
            // length 3 adds c (end). An empty array makes Min throw.
            int prefixLength = keyWordList.Min(p => p.Length);
            while (prefixLength <= keyWordList.Max(p => p.Length))
            {
                foreach (string keyWord in keyWordList.Where(p => p.Length >= prefixLength).Select(p => p.Substring(0, prefixLength)).Distinct())
                {
                    FilterKeyWordsNode node = mRoot;
                    for (int i = 0; i < keyWord.Length; i++)
                    {
                        char c = keyWord[i];
                        if (node.Child == null)
                        {
                            node.Child = new Dictionary<char, FilterKeyWordsNode>();
                        }

                        if (!node.Child.ContainsKey(c))
                        {
                            node.Child.Add(
                                c,
                                new FilterKeyWordsNode() { IsEnd = keyWordList.Contains(keyWord.Substring(0, 1 + i)) });
                        }

                        node = node.Child[c];
                    }
                }

                prefixLength++;
            }
        }

	    public static string Replace(string text)
		{
            Dictionary<int, int> matches = find(text);
			char[] chars = text.ToArray();
			foreach (var match in matches)
			{
				for(int i = match.Key; i < match.Key + match.Value; i++)
				{
					chars[i] = '*';
				}
			}
			return new string(chars);
		}

		public static string Replace(string text, ReplaceDelegate replaceAction)
		{
            Dictionary<int, int> matches = find(text);
			List<char> material = text.ToList();
			// Shift between original indexes and the edited list. With match (1,3) in xabcd and a
			// callback returning #, the list becomes x#d and differ is -2. This needs the matches
			// in the ascending order in which find adds them.
			int differ = 0;
			foreach (var keyWordLocation in matches)
			{
				material.RemoveRange(keyWordLocation.Key + differ, keyWordLocation.Value);
				string replaceContent = replaceAction(text.Substring(keyWordLocation.Key, keyWordLocation.Value), keyWordLocation.Key, keyWordLocation.Value) ;
				material.InsertRange(keyWordLocation.Key + differ, replaceContent);
				differ = differ + replaceContent.Length - keyWordLocation.Value;
			}
			return new string(material.ToArray());
		}

        private static Dictionary<int, int> find(string text)
        {
            if (mRoot == null)
            {
                throw new InvalidOperationException("未初始化");
            }

            var result = new Dictionary<int, int>();
            if (string.IsNullOrEmpty(text))
            {
                return result;
            }

            for (int i = 0; i < text.Length; i++)
            {
                int offset = 0;
                char c = text[i + offset];
                FilterKeyWordsNode node = mRoot;
                // Skips characters that cannot start a keyword, stopping at the last character.
                while (!node.Child.ContainsKey(c) && i < text.Length - 1)
                {
                    i++;
                    c = text[i + offset];
                }

                // Follows the trie as far as the text allows, remembering the longest whole
                // keyword passed on the way.
                int matched = 0;
                while (node.Child != null && node.Child.ContainsKey(c))
                {
                    node = node.Child[c];
                    offset++;
                    if (node.IsEnd) matched = offset;

                    if (i + offset == text.Length)
                    {
                        break;
                    }

                    c = text[i + offset];
                }

                if (matched > 0)
                {
                    result.Add(i, matched);
                    // Moves i to the match's last character so the loop's increment resumes just
                    // past it, which means matches never overlap. With keywords ab and abc, text
                    // xabcd records 1 -> 3 and Replace gives x***d.
                    i = i + matched - 1;
                }
            }

            return result;
        }
		#endregion
        #region Nested Types
        /// <summary>
        /// Child stays null until a longer prefix passes through the node.
        /// </summary>
        class FilterKeyWordsNode
        {
            public Dictionary<char, FilterKeyWordsNode> Child;
            public bool IsEnd;
        }

	    public delegate string ReplaceDelegate(string text, int offset, int length);
        #endregion
    }
}
