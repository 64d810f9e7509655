using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using Microsoft.IdentityModel.Tokens;

namespace WcfDataLayer
{
    /// <summary>
    /// Makes and checks the shops' tokens: a JWT holding the shop's code, signed with a key drawn
    /// from the shop's API key, valid for the "expireToken" setting's number of seconds
    /// </summary>
    public class Token
    {
        private const string ShopClaim = "shop";

        /// <summary>
        /// The token and central connection of a registered shop whose API key matches, else null
        /// </summary>
        public DataShop CreateJwt(string p_codeShop, string p_apiKey)
        {
            Tuple<string, string> l_shop = DataManagerMaestro.GetShop(p_codeShop);
            if (l_shop == null || string.IsNullOrEmpty(p_apiKey) || l_shop.Item1 != p_apiKey)
                return null;
            var l_token = new JwtSecurityToken(
                claims: new[] { new Claim(ShopClaim, p_codeShop) },
                expires: DateTime.UtcNow.AddSeconds(WcfSynchro.Properties.Settings.Default.expireToken),
                signingCredentials: new SigningCredentials(SigningKey(l_shop.Item1), SecurityAlgorithms.HmacSha256));
            return new DataShop { codeShop = p_codeShop, token = new JwtSecurityTokenHandler().WriteToken(l_token), connexionCentrale = l_shop.Item2 };
        }

        /// <summary>
        /// The shop that a token names, once its signature and expiry are checked; throws when the token is not valid
        /// </summary>
        public DataShop ValidateJwt(string p_token)
        {
            var l_handler = new JwtSecurityTokenHandler();
            string l_codeShop = System.Linq.Enumerable.First(l_handler.ReadJwtToken(p_token).Claims, c => c.Type == ShopClaim).Value;
            Tuple<string, string> l_shop = DataManagerMaestro.GetShop(l_codeShop);
            if (l_shop == null)
                throw new SecurityTokenException("Unknown shop " + l_codeShop);
            l_handler.ValidateToken(p_token, new TokenValidationParameters
            {
                ValidateIssuer = false,
                ValidateAudience = false,
                RequireExpirationTime = true,
                ClockSkew = TimeSpan.Zero,
                IssuerSigningKey = SigningKey(l_shop.Item1)
            }, out _);
            return new DataShop { codeShop = l_codeShop, token = p_token, connexionCentrale = l_shop.Item2 };
        }

        private static SymmetricSecurityKey SigningKey(string p_apiKey)
        {
            using (SHA256 l_sha = SHA256.Create())
                return new SymmetricSecurityKey(l_sha.ComputeHash(Encoding.UTF8.GetBytes(p_apiKey)));
        }
    }
}
