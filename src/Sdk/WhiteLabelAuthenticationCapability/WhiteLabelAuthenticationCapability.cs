/*
 * Offers user, attribute, group and password operations as a thin layer over a
 * WhiteLabelAuthenticationService instance created in the constructor. Every method that takes
 * arguments passes them to ParameterValidation before calling the service, so any exception raised
 * there comes before the service call. Single-item overloads wrap their value in a new one-element
 * Collection, so each service operation has one collection-based form. User and UserAttribute are
 * data classes whose XML serialization attributes fix the element names they map to.
 */
namespace SYRIVO.Sdk.WhiteLabelAuthenticationCapability {
    using SYRIVO.Sdk.Core;
    using System;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;

    public class WhiteLabelAuthenticationManager {
        /// <summary>
        /// One service instance per manager, reused for every call the manager makes.
        /// </summary>
        private SYRIVO.Sdk.WhiteLabelAuthenticationCapability.WhiteLabelAuthenticationService whiteLabelAuthenticationService;

        public WhiteLabelAuthenticationManager() {
            this.whiteLabelAuthenticationService = new SYRIVO.Sdk.WhiteLabelAuthenticationCapability.WhiteLabelAuthenticationService();
        }

        /// <summary>
        /// The service's login result is cast to an XmlNode array and passed to UserToken; a result
        /// of any other type fails with InvalidCastException before any token exists.
        /// </summary>
        public SYRIVO.Sdk.Core.UserToken Login(string userName, string password) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("userName", userName);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("password", password);
            return new SYRIVO.Sdk.Core.UserToken(((System.Xml.XmlNode[])(this.whiteLabelAuthenticationService.login(userName, password))));
        }

        public void AddUser(string userName) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("userName", userName);
            this.whiteLabelAuthenticationService.addUser(userName);
        }

        public SYRIVO.Sdk.WhiteLabelAuthenticationCapability.User GetUser(string userName) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("userName", userName);
            return this.whiteLabelAuthenticationService.getUser(userName);
        }

        /// <summary>
        /// Takes no arguments, so nothing goes to ParameterValidation before the service call;
        /// GetGroups below behaves the same way.
        /// </summary>
        public System.Collections.ObjectModel.Collection<string> GetAllUsers() {
            return this.whiteLabelAuthenticationService.getAllUsers();
        }

        /// <summary>
        /// All three values go to ParameterValidation, in the order userName, oldPassword,
        /// newPassword, before the service sees any of them.
        /// </summary>
        public void ChangeUserPassword(string userName, string oldPassword, string newPassword) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("userName", userName);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("oldPassword", oldPassword);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("newPassword", newPassword);
            this.whiteLabelAuthenticationService.changeUserPassword(userName, oldPassword, newPassword);
        }

        public void RemoveUser(string userName) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("userName", userName);
            this.whiteLabelAuthenticationService.removeUser(userName);
        }

        /// <summary>
        /// The collection overload hands the whole collection to ValidateCollectionAndElements and
        /// then forwards the caller's own collection object to the service.
        /// </summary>
        public void AddUserAttributes(string userName, System.Collections.ObjectModel.Collection<SYRIVO.Sdk.WhiteLabelAuthenticationCapability.UserAttribute> userattributes) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("userName", userName);
            SYRIVO.Sdk.Core.ParameterValidation.ValidateCollectionAndElements("userattributes", userattributes);
            this.whiteLabelAuthenticationService.addUserAttributes(userName, userattributes);
        }

        /// <summary>
        /// Wraps the single attribute in a new one-element collection and makes the same service
        /// call as the collection overload.
        /// </summary>
        public void AddUserAttributes(string userName, SYRIVO.Sdk.WhiteLabelAuthenticationCapability.UserAttribute userAttribute) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("userName", userName);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("userAttribute", userAttribute);
            System.Collections.ObjectModel.Collection<SYRIVO.Sdk.WhiteLabelAuthenticationCapability.UserAttribute> userAttributes = new System.Collections.ObjectModel.Collection<SYRIVO.Sdk.WhiteLabelAuthenticationCapability.UserAttribute>();
            userAttributes.Add(userAttribute);
            this.whiteLabelAuthenticationService.addUserAttributes(userName, userAttributes);
        }

        /// <summary>
        /// Builds a UserAttribute from the two strings and sends it as a one-element collection;
        /// for example, name colour with value blue sends one attribute carrying exactly those
        /// fields.
        /// </summary>
        public void AddUserAttributes(string userName, string attributeName, string attributeValue) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("userName", userName);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("attributeName", attributeName);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("attributeValue", attributeValue);
            SYRIVO.Sdk.WhiteLabelAuthenticationCapability.UserAttribute attr = new SYRIVO.Sdk.WhiteLabelAuthenticationCapability.UserAttribute();
            attr.AttributeName = attributeName;
            attr.AttributeValue = attributeValue;
            System.Collections.ObjectModel.Collection<SYRIVO.Sdk.WhiteLabelAuthenticationCapability.UserAttribute> userAttributes = new System.Collections.ObjectModel.Collection<SYRIVO.Sdk.WhiteLabelAuthenticationCapability.UserAttribute>();
            userAttributes.Add(attr);
            this.whiteLabelAuthenticationService.addUserAttributes(userName, userAttributes);
        }

        /// <summary>
        /// Removal is by attribute name only; the names collection is forwarded as given after
        /// ValidateCollectionAndElements.
        /// </summary>
        public void RemoveUserAttributes(string userName, System.Collections.ObjectModel.Collection<string> attributenames) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("userName", userName);
            SYRIVO.Sdk.Core.ParameterValidation.ValidateCollectionAndElements("attributenames", attributenames);
            this.whiteLabelAuthenticationService.removeUserAttributes(userName, attributenames);
        }

        /// <summary>
        /// Wraps one name in a new collection so it uses the same service call as the collection
        /// overload.
        /// </summary>
        public void RemoveUserAttributes(string userName, string attributeName) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("userName", userName);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("attributeName", attributeName);
            System.Collections.ObjectModel.Collection<string> attributeNames = new System.Collections.ObjectModel.Collection<string>();
            attributeNames.Add(attributeName);
            this.whiteLabelAuthenticationService.removeUserAttributes(userName, attributeNames);
        }

        /// <summary>
        /// Name and value are sent as separate strings rather than as a UserAttribute.
        /// </summary>
        public void UpdateUserAttribute(string userName, string attributeName, string attributeValue) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("userName", userName);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("attributeName", attributeName);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("attributeValue", attributeValue);
            this.whiteLabelAuthenticationService.updateUserAttribute(userName, attributeName, attributeValue);
        }

        public System.Collections.ObjectModel.Collection<string> GetGroups() {
            return this.whiteLabelAuthenticationService.getGroups();
        }

        public void AddGroup(string groupName) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("groupName", groupName);
            this.whiteLabelAuthenticationService.addGroup(groupName);
        }

        /// <summary>
        /// Both names go to ParameterValidation, the current name first, before the service call.
        /// </summary>
        public void UpdateGroup(string oldGroupName, string newGroupName) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("oldGroupName", oldGroupName);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("newGroupName", newGroupName);
            this.whiteLabelAuthenticationService.updateGroup(oldGroupName, newGroupName);
        }

        public void RemoveGroup(string groupName) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("groupName", groupName);
            this.whiteLabelAuthenticationService.removeGroup(groupName);
        }

        /// <summary>
        /// Despite the plural method name, this overload adds exactly one user, wrapped in a new
        /// collection.
        /// </summary>
        public void AddUsersToGroup(string groupName, string userName) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("groupName", groupName);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("userName", userName);
            System.Collections.ObjectModel.Collection<string> usernames = new System.Collections.ObjectModel.Collection<string>();
            usernames.Add(userName);
            this.whiteLabelAuthenticationService.addUsersToGroup(groupName, usernames);
        }

        /// <summary>
        /// Forwards the caller's collection object itself after ValidateCollectionAndElements, as
        /// the collection form of RemoveUsersFromGroup below also does.
        /// </summary>
        public void AddUsersToGroup(string groupName, System.Collections.ObjectModel.Collection<string> usernames) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("groupName", groupName);
            SYRIVO.Sdk.Core.ParameterValidation.ValidateCollectionAndElements("usernames", usernames);
            this.whiteLabelAuthenticationService.addUsersToGroup(groupName, usernames);
        }

        public void RemoveUsersFromGroup(string groupName, System.Collections.ObjectModel.Collection<string> usernames) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("groupName", groupName);
            SYRIVO.Sdk.Core.ParameterValidation.ValidateCollectionAndElements("usernames", usernames);
            this.whiteLabelAuthenticationService.removeUsersFromGroup(groupName, usernames);
        }

        /// <summary>
        /// Single-name form, mirroring the single-user AddUsersToGroup overload.
        /// </summary>
        public void RemoveUsersFromGroup(string groupName, string userName) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("groupName", groupName);
            SYRIVO.Sdk.Core.ParameterValidation.Validate("userName", userName);
            System.Collections.ObjectModel.Collection<string> usernames = new System.Collections.ObjectModel.Collection<string>();
            usernames.Add(userName);
            this.whiteLabelAuthenticationService.removeUsersFromGroup(groupName, usernames);
        }

        public System.Collections.ObjectModel.Collection<string> GetUsersInGroup(string groupName) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("groupName", groupName);
            return this.whiteLabelAuthenticationService.getUsersInGroup(groupName);
        }

        /// <summary>
        /// Only the user name is supplied; the caller provides no new password.
        /// </summary>
        public void ResetUserPassword(string userName) {
            SYRIVO.Sdk.Core.ParameterValidation.Validate("userName", userName);
            this.whiteLabelAuthenticationService.resetUserPassword(userName);
        }
    }

    /// <summary>
    /// Serializable user record; all three fields start out null and stay null until assigned.
    /// </summary>
    public class User {
        private string userName;

        private System.Collections.ObjectModel.Collection<string> groups;

        private System.Collections.ObjectModel.Collection<SYRIVO.Sdk.WhiteLabelAuthenticationCapability.UserAttribute> userAttributes;

        [System.Xml.Serialization.XmlElement(ElementName="userName")]
        public string UserName {
            get {
                return this.userName;
            }
            set {
                this.userName = value;
            }
        }

        /// <summary>
        /// Serialized as a groups element containing one groupName element per string.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem(ElementName="groupName", Type=typeof(string))]
        [System.Xml.Serialization.XmlArray(ElementName="groups")]
        public System.Collections.ObjectModel.Collection<string> Groups {
            get {
                return this.groups;
            }
            set {
                this.groups = value;
            }
        }

        /// <summary>
        /// Serialized as a userAttributes element holding one userAttribute element per item, each
        /// shaped by UserAttribute's own attributes.
        /// </summary>
        [System.Xml.Serialization.XmlArray(ElementName="userAttributes")]
        [System.Xml.Serialization.XmlArrayItem(ElementName="userAttribute", Type=typeof(SYRIVO.Sdk.WhiteLabelAuthenticationCapability.UserAttribute))]
        public System.Collections.ObjectModel.Collection<SYRIVO.Sdk.WhiteLabelAuthenticationCapability.UserAttribute> UserAttributes {
            get {
                return this.userAttributes;
            }
            set {
                this.userAttributes = value;
            }
        }
    }

    /// <summary>
    /// A name and value pair serialized as attributeName and attributeValue child elements, used
    /// both in User.UserAttributes and in the AddUserAttributes calls.
    /// </summary>
    public class UserAttribute {
        private string attributeName;

        private string attributeValue;

        [System.Xml.Serialization.XmlElement(ElementName="attributeName")]
        public string AttributeName {
            get {
                return this.attributeName;
            }
            set {
                this.attributeName = value;
            }
        }

        [System.Xml.Serialization.XmlElement(ElementName="attributeValue")]
        public string AttributeValue {
            get {
                return this.attributeValue;
            }
            set {
                this.attributeValue = value;
            }
        }
    }
}
