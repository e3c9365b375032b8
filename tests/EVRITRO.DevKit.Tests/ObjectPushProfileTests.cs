/*
 * Checks the object-type list of ObjectTypeVerifier through a small subclass that registers
 * "text/plain" when it is built and exposes the protected add and remove calls. The test expects a
 * lookup to succeed only for a registered type, an added duplicate or an unknown removal to throw
 * ArgumentException, and an empty type to throw ArgumentNullException.
 */
namespace EVRITRO.DevKit.Tests
{
    using System;
    using EVRITRO.DevKit.Bluetooth.ObjectPushProfile;
    using Xunit;

    public class ObjectPushProfileTests
    {
        private class TextVerifier : ObjectTypeVerifier
        {
            public TextVerifier()
            {
                this.AddObjectType("text/plain");
            }

            public void Add(string type)
            {
                this.AddObjectType(type);
            }

            public void Remove(string type)
            {
                this.RemoveObjectType(type);
            }

            /// <summary>
            /// Does nothing, so these tests exercise only the type list.
            /// </summary>
            public override void VerifyType(byte[] dataReceived, string typeExpected)
            {
            }
        }

        [Fact]
        public void RegisteredTypeIsSupportedAndTheListRefusesMisuse()
        {
            TextVerifier verifier = new TextVerifier();

            Assert.True(verifier.IsObjectTypeSupported("text/plain"));
            Assert.False(verifier.IsObjectTypeSupported("text/x-vcard"));
            Assert.StartsWith("Object Type already exists", Assert.Throws<ArgumentException>(() => verifier.Add("text/plain")).Message);
            Assert.StartsWith("Object Type does not exist", Assert.Throws<ArgumentException>(() => verifier.Remove("text/x-vcard")).Message);
            // An empty string is refused with an exception rather than answered with false.
            Assert.Throws<ArgumentNullException>(() => verifier.IsObjectTypeSupported(string.Empty));
        }
    }
}
