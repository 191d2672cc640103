/* Stand-in for the cross-promotion SDK's native library, crossPromoUnity, which is not
 * available here. It exports only the functions the C# plug-in calls, prints each call with
 * the values it received, and raises at once the events that need no user and no server:
 * it shows no ad and reaches no network. */
#include <stdarg.h>
#include <stdio.h>

typedef void (*id_callback)(char *id);
typedef void (*plain_callback)(void);
typedef void (*int_callback)(int value);

#define REGISTER(name, type) \
	static type name##_callback; \
	void crosspromo_registerCallback_##name(type callback) { name##_callback = callback; }

REGISTER(moreGamesOpened, id_callback)
REGISTER(moreGamesClosed, id_callback)
REGISTER(bannerOpened, id_callback)
REGISTER(bannerClosed, id_callback)
REGISTER(interstitialOpened, id_callback)
REGISTER(interstitialClosed, id_callback)
REGISTER(moreGamesContinuedToURL, id_callback)
REGISTER(interstitialContinuedToURL, id_callback)
REGISTER(bannerContinuedToURL, id_callback)
REGISTER(noSpaceForNewData, plain_callback)
REGISTER(inGameLocation, plain_callback)
REGISTER(downloadedCompletion, int_callback)

static char game_code[256];
static int initialised;

/* One line a call, flushed so that it keeps its order beside the C# side's output. */
static void say(const char *format, ...) {
	va_list args;
	va_start(args, format);
	printf("crossPromoUnity: ");
	vprintf(format, args);
	printf("\n");
	va_end(args);
	fflush(stdout);
}

/* The C# side copies its StringBuilder back into the buffer on return: hand it a writable copy. */
static void raise_event(id_callback callback) {
	char id[sizeof game_code];
	snprintf(id, sizeof id, "%s", game_code);
	if (callback) callback(id);
}

void UnityWrapperInitCrossPromo(void *androidActivity, const char *appName, const char *appVersion,
		const char *gameCode, const char *store, int updateInterval, const char *param) {
	snprintf(game_code, sizeof game_code, "%s", gameCode);
	initialised = 1;
	say("UnityWrapperInitCrossPromo(appName=%s, appVersion=%s, gameCode=%s, store=%s, updateInterval=%d, param=%s)",
		appName, appVersion, gameCode, store, updateInterval, param);
}

void UnityWrapperShowBanner(void) {
	say("UnityWrapperShowBanner()");
	raise_event(bannerOpened_callback);
}

void UnityWrapperHideBanner(void) {
	say("UnityWrapperHideBanner()");
	raise_event(bannerClosed_callback);
}

void UnityWrapperDownloadData(void) {
	say("UnityWrapperDownloadData()");
	if (downloadedCompletion_callback) downloadedCompletion_callback(initialised);
}

void UnityWrapperShowInterstitial(void) {
	say("UnityWrapperShowInterstitial()");
	raise_event(interstitialOpened_callback);
	raise_event(interstitialClosed_callback);
}

void UnityWrapperShowMoreGames(void) {
	say("UnityWrapperShowMoreGames()");
	raise_event(moreGamesOpened_callback);
	raise_event(moreGamesClosed_callback);
}

void UnityWrapperUpdateGameParam(const char *param) {
	say("UnityWrapperUpdateGameParam(param=%s)", param);
}

void UnityWrapperTriggerOnPause(void) {
	say("UnityWrapperTriggerOnPause()");
}

void UnityWrapperTriggerOnResume(void) {
	say("UnityWrapperTriggerOnResume()");
}
