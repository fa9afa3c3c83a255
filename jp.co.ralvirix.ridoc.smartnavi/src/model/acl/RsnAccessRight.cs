/*
 * Holds a set of access-right flags backed by a restsdk AccessRight model and keeps them
 * consistent as they are set. Granting any right also grants enableReadProperty, while clearing
 * enableReadProperty clears every other flag. Two further pairs are linked. enableUpdate needs
 * enableRead, and enableAcquireOwnership needs enableChangeACL: granting the first grants the
 * second, and clearing the second clears the first.
 */
namespace jp.co.ralvirix.ridoc.smartnavi.model.acl
{

    public class RsnAccessRight
    {

        /// <summary>
        /// Backing model that every property reads and writes directly. enableEmptyTrash maps onto
        /// its enableClearTrash field, and enableAcquireOwnership maps onto its
        /// enableAcquireOwnship field.
        /// </summary>
        private restsdk.model.AccessRight _accessRight = new restsdk.model.AccessRight();

        /// <summary>
        /// Default Constructor initializes with all false values.
        /// </summary>
        public RsnAccessRight()
        {
        }


        public bool enableReadProperty
        {
            get { return this._accessRight.enableReadProperty; }
            // Clearing read-property revokes all nine other flags before the value itself is
            // stored; setting it true changes nothing else. For example, after
            // enableAcquireOwnership = true, setting this false leaves every flag false.
            set
            {
                if (!value)
                {
                    this._accessRight.enableAcquireOwnship = false;
                    this._accessRight.enableChangeACL = false;
                    this._accessRight.enableClearTrash = false;
                    this._accessRight.enableCreateDocument = false;
                    this._accessRight.enableCreateSubFolder = false;
                    this._accessRight.enableDelete = false;
                    this._accessRight.enableRead = false;
                    this._accessRight.enableUpdate = false;
                    this._accessRight.enableWriteProperty = false;
                }
                this._accessRight.enableReadProperty = value;
            }
        }

        public bool enableWriteProperty
        {
            get { return this._accessRight.enableWriteProperty; }

            // Setting false clears only this flag and leaves read-property as it was. Create sub
            // folder, create document, delete and empty trash follow the same pattern.
            set
            {
                if (value)
                {
                    this._accessRight.enableReadProperty = true;
                }
                this._accessRight.enableWriteProperty = value;
            }
        }

        public bool enableCreateSubFolder
        {
            get { return this._accessRight.enableCreateSubFolder; }

            set
            {
                if (value)
                {
                    this._accessRight.enableReadProperty = true;
                }
                this._accessRight.enableCreateSubFolder = value;
            }
        }

        public bool enableCreateDocument
        {
            get { return this._accessRight.enableCreateDocument; }

            set
            {
                if (value)
                {
                    this._accessRight.enableReadProperty = true;
                }
                this._accessRight.enableCreateDocument = value;
            }
        }

        public bool enableUpdate
        {
            get { return this._accessRight.enableUpdate; }

            set
            {
                // Granting update also grants read, since the enableRead setter clears update
                // whenever read is cleared.
                if (value)
                {
                    this._accessRight.enableReadProperty = true;
                    this._accessRight.enableRead = true;
                }

                this._accessRight.enableUpdate = value;
            }
        }

        public bool enableDelete
        {
            get { return this._accessRight.enableDelete; }

            set
            {
                if (value)
                {
                    this._accessRight.enableReadProperty = true;
                }
                this._accessRight.enableDelete = value;
            }
        }

        public bool enableRead
        {
            get { return this._accessRight.enableRead; }

            set
            {
                if (value)
                {
                    this._accessRight.enableReadProperty = true;
                }
                else
                {
                    // Clearing read also clears update, so update is never left set without read.
                    this._accessRight.enableUpdate = false;
                }

                this._accessRight.enableRead = value;
            }
        }


        public bool enableChangeACL
        {
            get { return this._accessRight.enableChangeACL; }

            set
            {
                // ownership < aclchange
                if (value)
                {
                    this._accessRight.enableReadProperty = true;
                }
                else
                {
                    // Clearing change-ACL also clears acquire-ownership, which matches the
                    // ownership setter granting change-ACL.
                    this._accessRight.enableAcquireOwnship = false;
                }
                this._accessRight.enableChangeACL = value;
            }
        }

        public bool enableAcquireOwnership
        {
            get { return this._accessRight.enableAcquireOwnship; }

            set
            {
                // ownership < aclchange
                if (value)
                {
                    // On a fresh object, setting this true leaves read-property, change-ACL and
                    // acquire-ownership true and every other flag false.
                    this._accessRight.enableReadProperty = true;
                    this._accessRight.enableChangeACL = true;
                }
                this._accessRight.enableAcquireOwnship = value;
            }
        }

        public bool enableEmptyTrash
        {
            get { return this._accessRight.enableClearTrash; }

            set
            {
                if (value)
                {
                    this._accessRight.enableReadProperty = true;
                }
                this._accessRight.enableClearTrash = value;
            }
        }
    }
}
