/*
 * Checks the three menu scenes through the GameTest helpers. These are the main menu (coins,
 * banner and interstitials, exit dialog, ad removal, coin packs, the turning showroom), vehicle
 * selection (wrapping through three models, prices and buying) and level selection (which levels
 * open, unlocking, coin packs and the ways out). Usable reads a button's interactable flag. It
 * shows that a dialog disables the menu behind it and that closing the dialog enables it again.
 * Purchase callbacks are called directly on the scene's component.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	static bool Usable(string button)
	{
		return Go(button).GetComponent<Button>().interactable;
	}

	[Fact]
	public void first_start_gives_60_coins_and_the_banner_and_the_way_back_shows_an_ad()
	{
		// On empty prefs the main menu grants 60 coins and shows the banner without an
		// interstitial. Going to the next screen and back with Play then Back shows the
		// end-of-gameplay interstitial.
		Load("MainMenu");
		Engine.Frame();
		Assert.Equal(60, Coins);
		Assert.Equal("60 Coins", Text("coins"));
		Assert.True(MoPubAds.bannerCreated && MoPubAds.bannerShown);
		Assert.Null(MoPubAds.lastShown);
		Player.Tap("Play");
		Player.Tap("Back");
		Engine.Frame();
		Assert.Equal(MoPubAds._interstitialOnGpEndId, MoPubAds.lastShown);
	}

	[Fact]
	public void more_apps_opens_the_store_page_and_feedback_a_mail()
	{
		Load("MainMenu");
		Player.Tap("More apps");
		// Only the start of each opened URL is checked.
		Assert.StartsWith("https://play.google.com/store/apps/developer?id=", Application.openedURL);
		Player.Tap("Feedback");
		Assert.StartsWith("mailto:", Application.openedURL);
	}

	[Fact]
	public void escape_asks_to_exit_no_goes_back_yes_quits()
	{
		Load("MainMenu");
		// Escape opens the exit panel, disables the three menu buttons and shows the exit
		// interstitial, and a tap on the disabled Play stays in the menu.
		Player.Key(KeyCode.Escape);
		Assert.True(On("exit panel"));
		Assert.False(Usable("Play") || Usable("More apps") || Usable("Feedback"));
		Assert.Equal(MoPubAds._interstitialOnExit, MoPubAds.lastShown);
		Player.Tap("Play");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Player.Tap("No");
		Assert.False(On("exit panel"));
		Assert.True(Usable("Play") && Usable("More apps") && Usable("Feedback"));
		Player.Key(KeyCode.Escape);
		// Yes sets the engine's quit flag.
		Player.Tap("Yes");
		Assert.True(Application.quit);
	}

	[Fact]
	public void ads_are_removed_for_2000_coins_and_stay_removed()
	{
		// Of 2500 coins, ad removal takes 2000 and leaves 500, stores remove_add as 1, and
		// afterwards Escape shows no interstitial.
		Coins = 2500;
		Load("MainMenu");
		Player.Tap("Remove ads");
		Assert.True(On("remove ads panel") && !Usable("Play"));
		Player.Tap("Remove ads yes");
		Assert.True(On("total money dialog") && On("Remove ads for 2000"));
		Player.Tap("Remove ads for 2000");
		Assert.Equal(500, Coins);
		Assert.Equal(1, Pref("remove_add"));
		Assert.True(!On("total money dialog") && Usable("Play") && Usable("Feedback"));
		Player.Key(KeyCode.Escape);
		Assert.Null(MoPubAds.lastShown);
		Player.Tap("No");
		// Once ads are removed, Remove ads opens the "ads removed" notice instead of the offer.
		Player.Tap("Remove ads");
		Assert.True(On("ads removed panel") && !On("remove ads panel"));
		Player.Tap("Ads removed ok");
		Assert.True(!On("ads removed panel") && Usable("Play"));
		// The removal survives a reload through prefs, so no banner shows.
		Load("MainMenu");
		Assert.False(MoPubAds.bannerShown);
	}

	[Fact]
	public void remove_button_needs_2000_coins_and_back_buttons_restore_the_menu()
	{
		// 1999 is one coin short, so the buy button in the money dialog stays hidden.
		Coins = 1999;
		Load("MainMenu");
		Player.Tap("Remove ads");
		Player.Tap("Remove ads yes");
		Assert.False(On("Remove ads for 2000"));
		Player.Tap("Dialog back");
		Assert.True(!On("total money dialog") && Usable("Play") && Usable("More apps"));
		Player.Tap("Buy coins");
		Player.Tap("Buy coins back");
		Assert.True(!On("buy coins dialog") && Usable("Feedback"));
	}

	[Fact]
	public void paid_coin_packs_add_200_to_1000_and_close_the_dialog()
	{
		Load("MainMenu");
		mainmenu menu = Engine.Find<mainmenu>();
		// Packs coinbuy1 to coinbuy5 add 200 × pack: 200, 400, 600, 800 and 1000.
		for (int pack = 1; pack <= 5; pack++)
		{
			Player.Tap("Buy coins");
			Assert.True(On("buy coins dialog"));
			int before = Coins;
			menu.PurchaseSuccessful("coinbuy" + pack);
			Assert.Equal(before + 200 * pack, Coins);
			// PurchaseSuccessful_N is looked up by reflection and closes the dialog. The running
			// totals 200, 600, 1200, 2000 and 3000 make the 2000 offer show from pack 4 on.
			typeof(mainmenu).GetMethod("PurchaseSuccessful_" + pack).Invoke(menu, null);
			Assert.False(On("buy coins dialog"));
			Assert.True(Go("purchase done").activeSelf && !Usable("Dialog buy coins"));
			Assert.Equal(Coins >= 2000, Go("Remove ads for 2000").activeSelf);
		}
	}

	[Fact]
	public void showroom_starts_on_the_free_model()
	{
		// BusNo 2 is put back to 0 on load, so the showroom opens on the free model at the spot
		// with a 0.5 rating.
		Coins = 60;
		PlayerPrefs.SetInt("BusNo", 2);
		Load("VehicleSelection");
		Assert.Equal(0, Pref("BusNo"));
		Assert.True(On("ambulance 0") && !On("ambulance 1") && !On("ambulance 2"));
		Assert.Equal(Go("spot").transform.position, Go("ambulance 0").transform.position);
		Assert.Equal("Free", Text("price"));
		Assert.Equal(0.5f, Go("rating").GetComponent<Image>().fillAmount);
		Assert.Equal("Earned Money= 60 Coins", Text("money"));
	}

	[Fact]
	public void next_and_previous_wrap_over_the_models_and_show_the_price()
	{
		Load("VehicleSelection");
		// From model 0 the moves give: Right 0→1, right key 1→2, Right wraps 2→0, left key wraps
		// 0→2, Left 2→1. BusNo follows each move, Buy shows for models 1 and 2, and Next only for
		// model 0.
		string[] price = { "Free", "500 Coins", "700 Coins" };
		float[] rating = { 0.5f, 0.8f, 1f };
		System.Action[] moves = { () => Player.Tap("Right"), () => Player.Key(KeyCode.RightArrow), () => Player.Tap("Right"), () => Player.Key(KeyCode.LeftArrow), () => Player.Tap("Left") };
		int[] shown = { 1, 2, 0, 2, 1 };
		for (int step = 0; step < moves.Length; step++)
		{
			moves[step]();
			Engine.Frame();
			int model = shown[step];
			Assert.Equal(model, Pref("BusNo"));
			Assert.Equal(new[] { model }, Enumerable.Range(0, 3).Where(i => On("ambulance " + i)));
			Assert.Equal(price[model], Text("price"));
			Assert.Equal(rating[model], Go("rating").GetComponent<Image>().fillAmount);
			Assert.Equal(model != 0, On("Buy"));
			Assert.Equal(model == 0, On("Next"));
		}
	}

	[Fact]
	public void buying_takes_the_price_when_the_coins_suffice()
	{
		// With 1300 coins, model 1 costs 500 and leaves 800, stores 1 in TruckBuyStatus1 and then
		// shows as Free with Next. Model 2 costs 700, leaves 100 and stores 2 in TruckBuyStatus2.
		Coins = 1300;
		Load("VehicleSelection");
		Player.Key(KeyCode.RightArrow);
		Player.Tap("Buy");
		Assert.Equal(800, Coins);
		Assert.Equal(1, Pref("TruckBuyStatus1"));
		Assert.True(On("Next") && !On("Buy"));
		Assert.Equal("Free", Text("price"));
		Player.Key(KeyCode.RightArrow);
		Player.Tap("Buy");
		Assert.Equal(100, Coins);
		Assert.Equal(2, Pref("TruckBuyStatus2"));
	}

	[Fact]
	public void too_few_coins_buy_nothing()
	{
		// Left from model 0 wraps to model 2 at 700 coins, and 699 is one short, so only the
		// message changes.
		Coins = 699;
		Load("VehicleSelection");
		Player.Key(KeyCode.LeftArrow);
		Player.Tap("Buy");
		Assert.Equal("You can not buy this Ambulance", Text("message"));
		Assert.Equal(699, Coins);
		Assert.Equal(0, Pref("TruckBuyStatus2"));
		Assert.True(On("Buy") && !On("Next"));
	}

	[Fact]
	public void back_goes_to_the_main_menu()
	{
		Load("VehicleSelection");
		Player.Tap("Back");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void level_selection_keeps_open_levels_within_1_to_5_and_shows_the_ad_and_exit_dialog()
	{
		Load("LevelSelection");
		// An unset LevelOpen becomes 1 and a stored 7 is cut to 5. The load also shows the
		// selection interstitial and logs the Java call that creates the exit dialog.
		Assert.Equal(1, Pref("LevelOpen"));
		Assert.Equal(MoPubAds._interstitialOnSelectionId, MoPubAds.lastShown);
		Assert.Contains("Java call com.unity.exitdialog.MainActivity.CreateExitDialog()", Engine.log);
		PlayerPrefs.SetInt("LevelOpen", 7);
		Load("LevelSelection");
		Assert.Equal(5, Pref("LevelOpen"));
	}

	[Fact]
	public void only_open_levels_take_clicks()
	{
		PlayerPrefs.SetInt("LevelOpen", 2);
		Load("LevelSelection");
		for (int i = 1; i <= 5; i++)
		{
			// With two levels open, levels 1 and 2 have their colliders on and the rest have their
			// SpriteRenderer on instead.
			Assert.Equal(i <= 2, Go(i.ToString()).GetComponent<BoxCollider>().enabled);
			Assert.Equal(i > 2, Go(i.ToString()).GetComponent<SpriteRenderer>().enabled);
		}
		// Clicking closed level 3 stays put without the loading object; open level 2 stores
		// LevelNo and loads GamePlay.
		Player.Click("3");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Assert.False(On("loading"));
		Player.Click("2");
		Assert.Equal(2, Pref("LevelNo"));
		Assert.Equal("GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void back_and_escape_leave_the_level_selection()
	{
		Load("LevelSelection");
		Player.Click("back");
		Assert.Equal("VehicleSelection", Application.loadedLevelName);
		Load("LevelSelection");
		Player.Key(KeyCode.Escape);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void all_levels_unlock_for_800_coins()
	{
		// With 900 coins, unlocking all costs 800, leaves 100, opens all 5 levels and returns to
		// the main menu.
		Coins = 900;
		Load("LevelSelection");
		Player.Click("unlock all levels");
		Assert.True(On("unlock panel") && On("unlock"));
		Player.Click("unlock");
		Assert.Equal(5, Pref("LevelOpen"));
		Assert.Equal(100, Coins);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void below_800_coins_the_buy_coin_buttons_lead_back_to_the_unlock_panel()
	{
		// With 799 coins the unlock button is hidden. Each buy button here only returns to the
		// unlock panel and starts the back button's tween, and no level opens.
		Coins = 799;
		foreach (string buy in new[] { "buy 200", "buy 400", "buy 600" })
		{
			Load("LevelSelection");
			Player.Click("unlock all levels");
			Assert.False(On("unlock"));
			Player.Click("buy coins");
			Assert.True(On("buy coins panel") && !On("unlock panel"));
			Player.Click(buy);
			Assert.True(On("unlock panel") && !On("buy coins panel") && !On("unlock all levels"));
			Assert.True(Go("back").GetComponent<TweenScale>().enabled);
		}
		Assert.Equal(1, Pref("LevelOpen"));
	}

	[Fact]
	public void paid_coin_packs_add_200_400_600()
	{
		Load("LevelSelection");
		// Packs 6 to 8 add 200 × (pack − 5): 200, 400 and 600.
		for (int pack = 6; pack <= 8; pack++)
		{
			int before = Coins;
			Engine.Find<LevelSelection>().PurchaseSuccessful("coinbuy" + pack);
			Assert.Equal(before + 200 * (pack - 5), Coins);
		}
	}

	[Fact]
	public void showroom_vehicle_and_wheels_turn_and_the_camera_orbits()
	{
		Load("MainMenu");
		Transform cam = Go("Main Camera").transform;
		Vector3 start = cam.position;
		// After 9 frames the showroom vehicle's forward.x is 0.0872, the sine of 5 degrees. The
		// camera has moved but still looks at a point 1 unit above the vehicle.
		Engine.Frames(9);
		Assert.Equal(0.0872f, Go("showroom ambulance").transform.forward.x, 3);
		Assert.Equal(-0.5f, Go("wheel 0").transform.forward.z, 3);
		Vector3 look = Go("showroom ambulance").transform.position + new Vector3(0, 1, 0) - cam.position;
		Assert.True(Vector3.Dot(cam.forward, look.normalized) > 0.99f);
		Assert.NotEqual(start, cam.position);
	}
}
