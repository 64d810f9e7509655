/*
 * Tests signing in and the token check that guards the other operations. init_GetShop takes a shop
 * code and its key and returns the shop row with a JWT whose "shop" claim holds the code. Later
 * calls pass that token to service.Call. Also covered here are the central clock, the script and
 * ticket queues read per shop and country, and a short URL that answers with a redirect to the
 * long one.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net;
using System.Security.Claims;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using Microsoft.IdentityModel.Tokens;
using Xunit;

namespace WcfSynchro.Tests
{
    [Collection("service")]
    public class SignInTests
    {
        private readonly ServiceFixture service;

        public SignInTests(ServiceFixture service)
        {
            this.service = service;
        }

        [Fact]
        public void A_registered_shop_signs_in_with_its_key_and_gets_its_row_and_a_token()
        {
            // Signing in is the one call made without a token.
            var shop = service.Call(null, s => s.init_GetShop(101, "key-101"));
            Assert.Equal(101, shop.loj_Codigo);
            Assert.Equal("Shop 101", shop.loj_Nome);
            // The token is only parsed here, without any check of its signature, to read the shop
            // claim.
            Assert.Equal("101", new JwtSecurityTokenHandler().ReadJwtToken(shop.loj_Token).Claims.First(c => c.Type == "shop").Value);
        }

        [Fact]
        public void A_wrong_key_or_an_unknown_shop_gets_null()
        {
            // A valid shop with another shop's key, or a key with an unknown shop, both give null
            // rather than a fault.
            Assert.Null(service.Call(null, s => s.init_GetShop(101, "key-102")));
            Assert.Null(service.Call(null, s => s.init_GetShop(999, "key-101")));
        }

        [Fact]
        public void Calls_without_a_valid_token_are_refused()
        {
            string forged = service.SignIn(101);
            // Overwrites the first four characters after the last dot with "AAAA". The header and
            // payload stay intact, but the signature no longer matches.
            forged = forged.Substring(0, forged.LastIndexOf('.') + 1) + "AAAA" + forged.Substring(forged.LastIndexOf('.') + 5);
            Assert.Throws<FaultException>(() => service.Call(null, s => s.Util_GetDateTimeCentral()));
            Assert.Throws<FaultException>(() => service.Call(forged, s => s.Util_GetDateTimeCentral()));
            // The default lifetime is -60 seconds, so this token, signed with the right key,
            // expired a minute ago.
            Assert.Throws<FaultException>(() => service.Call(SignedToken(101), s => s.Util_GetDateTimeCentral()));
            // the other shop's key does not sign for this one
            Assert.Throws<FaultException>(() => service.Call(SignedToken(101, 60, "key-102"), s => s.Util_GetDateTimeCentral()));
        }

        /// <summary>
        /// Builds a token the way the test expects the service to check it. The HMAC-SHA256 key is
        /// the SHA-256 hash of the shop's key string in UTF-8, the token is valid from an hour ago,
        /// and it expires the given number of seconds from now.
        /// </summary>
        private static string SignedToken(int shop, int seconds = -60, string key = null)
        {
            byte[] signingKey = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(key ?? ServiceFixture.Keys[shop]));
            var token = new JwtSecurityToken(claims: new[] { new Claim("shop", shop.ToString()) }, notBefore: DateTime.UtcNow.AddHours(-1), expires: DateTime.UtcNow.AddSeconds(seconds),
                signingCredentials: new SigningCredentials(new SymmetricSecurityKey(signingKey), SecurityAlgorithms.HmacSha256));
            return new JwtSecurityTokenHandler().WriteToken(token);
        }

        [Fact]
        public void A_signed_in_shop_reads_the_central_time_and_sets_its_connection()
        {
            string token = service.SignIn(101);
            Assert.InRange(service.Call(token, s => s.Util_GetDateTimeCentral()), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            // init_setConnexionCentrale returns nothing, so the lambda returns 0. The test only
            // checks that no fault is raised.
            service.Call(token, s => { s.init_setConnexionCentrale(ServiceFixture.Central); return 0; });
        }

        [Fact]
        public void The_scripts_and_tickets_queued_for_the_shop_and_its_country_come_down()
        {
            // Of the four scripts only A and B match both shop 101 and country 1. C has another
            // country and D another shop.
            ServiceFixture.Exec(ServiceFixture.Central, "INSERT INTO \"TB_ScriptSQL\" (\"scr_CodigoLoja\", \"scr_CodigoPais\", \"scr_Script\") VALUES (101, 1, 'A'), (101, 1, 'B'), (101, 2, 'C'), (102, 1, 'D')");
            ServiceFixture.Exec(ServiceFixture.Central, "INSERT INTO \"TB_TicketToSynchro\" (\"tts_CodigoLoja\", \"tts_CodigoPais\", \"tts_Numero\") VALUES (101, 1, 7), (101, 1, 8), (102, 1, 9)");
            string token = service.SignIn(101);
            Assert.Equal(new[] { "A", "B" }, service.Call(token, s => s.up_GetScriptList(101, 1)).Select(r => r.scr_Script));
            // Ticket 9 belongs to shop 102, so only 7 and 8 are queued for shop 101 in country 1.
            Assert.Equal(new[] { 7, 8 }, service.Call(token, s => s.init_GetTicketList(101, 1)).Select(r => r.tts_Numero));
        }

        [Fact]
        public void A_long_url_gets_a_short_address_that_leads_back_to_it()
        {
            string shortUrl = service.Call(service.SignIn(102), s => s.GetShortURL("https://example.org/a/long/path?x=1"));
            Assert.StartsWith("http://127.0.0.1:18089/", shortUrl);
            var request = (HttpWebRequest)WebRequest.Create(shortUrl);
            // With redirects off, the response is the redirect itself, so its Location header can
            // be compared with the long URL.
            request.AllowAutoRedirect = false;
            using (var response = (HttpWebResponse)request.GetResponse())
                Assert.Equal("https://example.org/a/long/path?x=1", response.Headers["Location"]);
        }
    }
}
