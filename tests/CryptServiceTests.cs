/*
 * Runs end-to-end tests against a real host. HostFixture opens one host on a free port and a
 * channel to it, and every test in CryptServiceTests shares them. The helpers wrap each call in
 * its request message. The tests check round trips, fixed outputs, key changes through environment
 * variables, and fault handling.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;

using MyCryptographyService.DataAccess;
using MyCryptographyService.DataContracts;
using MyCryptographyService.Host;
using MyCryptographyService.MessageContracts;
using MyCryptographyService.ServiceContracts;
using Xunit;

namespace MyCryptographyService.Tests
{
    /// <summary>
    /// Opens the host as Program creates it on a free loopback port, and a client for it.
    /// </summary>
    public class HostFixture : IDisposable
    {
        public ServiceHost Host;
        public ICryptService Client;

        public HostFixture()
        {
            // Binding port zero makes the system pick a free port; the probe is stopped before the
            // host opens so the host can bind that same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string address = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/CryptService";
            probe.Stop();
            Host = Program.CreateHost(address);
            Host.Open();
            // Uses the same basic HTTP binding as CreateHost, since the client and endpoint
            // bindings must match.
            Client = new ChannelFactory<ICryptService>(new BasicHttpBinding(), address).CreateChannel();
        }

        public void Dispose()
        {
            Host.Close();
        }
    }

    public class CryptServiceTests : IClassFixture<HostFixture>
    {
        private readonly ICryptService client;

        public CryptServiceTests(HostFixture fixture)
        {
            client = fixture.Client;
        }

        private string Encrypt(string text, EncryptionAlgorithm algorithm)
        {
            EncryptStringRequest request = new EncryptStringRequest();
            request.EncryptionObject = new EncryptionObject { Text = text, EncryptionAlgorithm = algorithm };
            return client.EncryptString(request).ReturnValue;
        }

        private string Decrypt(string text, EncryptionAlgorithm algorithm)
        {
            DecryptStringRequest request = new DecryptStringRequest();
            request.EncryptionObject = new EncryptionObject { Text = text, EncryptionAlgorithm = algorithm };
            return client.DecryptString(request).ReturnValue;
        }

        private string Hash(string text, HashType hashType)
        {
            HashStringRequest request = new HashStringRequest();
            request.HashObject = new HashObject { StringToHash = text, HashType = hashType };
            return client.HashString(request).ReturnValue;
        }

        [Theory]
        [InlineData(EncryptionAlgorithm.DES)]
        [InlineData(EncryptionAlgorithm.Rijndael)]
        public void EncryptThenDecryptGivesBackTheText(EncryptionAlgorithm algorithm)
        {
            // Non-ASCII text repeated 200 times spans many cipher blocks, so the round trip covers
            // multi-byte characters and long input.
            string text = string.Concat(Enumerable.Repeat("Grüße, мир, 日本語 ", 200));
            string cipherText = Encrypt(text, algorithm);
            Assert.NotEqual(text, cipherText);
            Assert.Equal(text, Decrypt(cipherText, algorithm));
        }

        [Fact]
        public void DesUsesTheManagersKeyAndIV()
        {
            // Expects DES with the manager's default key and IV to always give this one
            // ciphertext, and Rijndael to give something else.
            Assert.Equal("gy+LRNySWV92toFTfdXaug==", Encrypt("hello world", EncryptionAlgorithm.DES));
            Assert.NotEqual("gy+LRNySWV92toFTfdXaug==", Encrypt("hello world", EncryptionAlgorithm.Rijndael));

            // A CryptManager made while these are set is expected to encrypt differently yet
            // decrypt its own output; the finally block clears them so later tests see the
            // defaults.
            Environment.SetEnvironmentVariable("CRYPT_KEY", "OtherKey");
            Environment.SetEnvironmentVariable("CRYPT_IV", "Other_IV");
            try
            {
                CryptManager manager = new CryptManager();
                BusinessEntities.EncryptionObject hello = new BusinessEntities.EncryptionObject { Text = "hello world" };
                hello.Text = manager.EncryptString(hello);
                Assert.NotEqual("gy+LRNySWV92toFTfdXaug==", hello.Text);
                Assert.Equal("hello world", manager.DecryptString(hello));
            }
            finally
            {
                Environment.SetEnvironmentVariable("CRYPT_KEY", null);
                Environment.SetEnvironmentVariable("CRYPT_IV", null);
            }
        }

        [Fact]
        public void HashesMatchIndependentlyComputedValues()
        {
            // MD5 is expected as 32 uppercase hex digits and SHA256 in Base64 form, so each hash
            // type has its own output encoding.
            Assert.Equal("FD186DD49A16B1BF2BD2F44E495E14C9", Hash("hello", HashType.MD5));
            Assert.Equal("LyHWAPdrliH9cnqV5Suqhcy+fI9t9rmUlREPqviNd3lJVl9fSEVSRQ==", Hash("hello", HashType.SHA256));
        }

        [Fact]
        public void BadRequestFaultsAndTheServiceGoesOn()
        {
            // Invalid Base64 must come back as a fault, and the next valid call on the same client
            // must still succeed.
            Assert.Throws<FaultException>(() => Decrypt("not base64!", EncryptionAlgorithm.DES));
            Assert.Equal("hello world", Decrypt("gy+LRNySWV92toFTfdXaug==", EncryptionAlgorithm.DES));
        }
    }
}
