/*
 * Holds one named word list with its editable flag, both filled through internal setters. AddWord
 * validates the word and the flag, sends the word through the word-book resource and only then
 * appends it to the local list.
 */
using System;
using System.Collections.Generic;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.resource;
using jp.co.ralvirix.ridoc.smartnavi.util;

namespace jp.co.ralvirix.ridoc.smartnavi.model {
    public class RsnWordBook {
        private RsnRestClient _rsnWebService;
        private List<string> _wordList;
        private string _wordBookName;
        private bool _isEditable;
        /// <summary>
        /// Leaves the client null, so AddWord on such an instance depends on how CheckConnectServer
        /// treats a null client.
        /// </summary>
        internal RsnWordBook() {
        }
        internal RsnWordBook(RsnRestClient rsnWebService) {
            this._rsnWebService = rsnWebService;
        }
        internal List<string> wordList {
            get {
                return this._wordList;
            }
            set {
                this._wordList = value;
            }
        }
        public string wordBookName {
            get {
                return this._wordBookName;
            }
            internal set {
                this._wordBookName = value;
            }
        }
        public bool isEditable {
            get {
                return this._isEditable;
            }
            internal set {
                this._isEditable = value;
            }
        }
        /// <summary>
        /// Returns the held list itself, not a copy, so a caller's changes show up in later calls.
        /// </summary>
        public List<string> GetWordList() {
            return this.wordList;
        }
        public void AddWord(string word) {
            try {
                RsnUtil.CheckConnectServer(this._rsnWebService);
                if (string.IsNullOrEmpty(word))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the new word you specified is null or empty");
                }
                if (!this.isEditable)
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.WORDBOOK_NOT_EDITABLE, "the wordbook is not editable");
                }
                RsnRestWordBook wordBookWebService = this._rsnWebService.ConnectRestResource<RsnRestWordBook>();
                wordBookWebService.AddWord(this.wordBookName, word);
                // Reached only after the resource call returns, so a failed call leaves the local
                // list unchanged.
                this._wordList.Add(word);
            }
            catch (RsnSystemException) {
                // The input and editable errors thrown above reach the caller as they are, instead
                // of passing through CheckCommonError.
                throw;
            }
            catch (Exception error) {
                RsnUtil.CheckCommonError(error);
            }
        }
    }
}
