/*
 * Calls the Facebook and purchasing helpers from Lua and checks the status codes and flags their
 * callbacks report. No frames are stepped, so every callback has already run by the time the
 * assertions read the globals it set. Purchases report false until a test payment is placed on the
 * static UnityPurchasing.paymentForTest, which the second test installs and clears in finally so
 * later tests see no payment.
 */
using UnityEngine.Purchasing;
using Xunit;

public class StoreTests
{
    [Fact]
    public void FacebookUtilsAnswersFromTheStandIn()
    {
        // Call order matters here: GetUserToken before Init and again before any login gives the
        // 2001 and 2002 codes, and the first LoginForRead passes no permission, so the user stays
        // logged out.
        TestGame.Run(@"local fb = CS.ValviRia.Game.FacebookUtils
            Fb = {}
            fb.GetUserToken(function(state) Fb.beforeInit = state end)
            fb.Init(function() Fb.init = fb.IsInitialized end)
            fb.GetUserToken(function(state) Fb.beforeLogin = state end)
            fb.LoginForRead(function() Fb.withoutPermissions = fb.IsLoggedIn end)
            fb.LoginForRead(function() Fb.loggedIn = fb.IsLoggedIn end, 'public_profile')
            fb.GetUserToken(function(state, token) Fb.token = state Fb.tokenString = token end)
            fb.GetUserInfo(function(state) Fb.info = state end)
            fb.AppRequest('title', 'message', function(state) Fb.request = state end)
            Fb.publishBefore = fb.IsLoggedInWithPublishActions
            fb.LoginForPublish(function() end, 'publish_actions')
            Fb.publishAfter = fb.IsLoggedInWithPublishActions");
        Assert.Equal(2001L, TestGame.Run("return Fb.beforeInit"));
        Assert.Equal(true, TestGame.Run("return Fb.init"));
        Assert.Equal(2002L, TestGame.Run("return Fb.beforeLogin"));
        Assert.Equal(false, TestGame.Run("return Fb.withoutPermissions"));
        Assert.Equal(true, TestGame.Run("return Fb.loggedIn"));
        Assert.Equal(1000L, TestGame.Run("return Fb.token"));
        // Called with no callback, GetUserToken returns the current token string directly, and it
        // must equal the SDK's CurrentAccessToken.
        Assert.Equal(Facebook.Unity.AccessToken.CurrentAccessToken.TokenString, TestGame.Run("return CS.ValviRia.Game.FacebookUtils.GetUserToken()"));
        Assert.Equal(2000L, TestGame.Run("return Fb.info"));
        Assert.Equal(2000L, TestGame.Run("return Fb.request"));
        Assert.Equal(false, TestGame.Run("return Fb.publishBefore"));
        Assert.Equal(true, TestGame.Run("return Fb.publishAfter"));
    }

    [Fact]
    public void PurchasesAnswerUnpaidUnlessATestPays()
    {
        // The products array order isn't assumed, so either index may hold the gem definition; the
        // second Buy inside the unpaid callback checks a purchase started from within another
        // purchase's callback.
        TestGame.Run(@"local store = CS.ValviRia.Game.PurchaserUtils
            Buys = {}
            store.Buy('gem', function(ok) Buys.beforeInit = ok end)
            store.InitializePurchasing({ gem = 'Consumable', vip = 'NonConsumable' }, function(ok, products)
                Buys.init = ok
                Buys.count = products.Length
                Buys.gem = products[0].definition.id == 'gem' or products[1].definition.id == 'gem'
            end)
            store.Buy('gem', function(ok)
                Buys.unpaid = ok
                store.Buy('gem', function(again) Buys.whilePending = again end)
            end)
            store.Buy('none', function(ok) Buys.unknown = ok end)");
        // Expected trace: buy before init false, init true with 2 products including gem, unpaid
        // gem false, nested buy false, unknown id 'none' false.
        Assert.Equal("false,true,2,true,false,false,false", TestGame.Run(
            "return table.concat({ tostring(Buys.beforeInit), tostring(Buys.init), Buys.count, tostring(Buys.gem), tostring(Buys.unpaid), tostring(Buys.whilePending), tostring(Buys.unknown) }, ',')"));

        UnityPurchasing.paymentForTest = new PaysOnce { receipt = "receipt-1" };
        try
        {
            TestGame.Run("CS.ValviRia.Game.PurchaserUtils.Buy('vip', function(ok, receipt) Buys.paid = tostring(ok) .. ' ' .. receipt end)");
            Assert.Equal("true receipt-1", TestGame.Run("return Buys.paid"));
            // PaysOnce nulled its receipt on the first Pay, so this second buy gets no receipt and
            // answers false.
            TestGame.Run("CS.ValviRia.Game.PurchaserUtils.Buy('vip', function(ok) Buys.next = ok end)");
            Assert.Equal(false, TestGame.Run("return Buys.next"));
        }
        finally
        {
            UnityPurchasing.paymentForTest = null;
        }
    }

    private class PaysOnce : IPaymentForTest
    {
        public string receipt;

        /// <summary>
        /// Hands out the receipt once and then null, so only the first purchase after installation
        /// counts as paid.
        /// </summary>
        public string Pay(Product product)
        {
            string paid = receipt;
            receipt = null;
            return paid;
        }
    }
}
