namespace Strings
{
    internal partial class StringTable
    {
        static StringTable()
        {
            cache = new string[]
            {
                "", // GetString0
                "", // GetString1
                "", // GetString2
                "", // GetString3
                " ", // GetString4
                "", // GetString5
                "", // GetString6
                "", // GetString7
                "", // GetString8
                "", // GetString9
                "", // GetString10
                "", // GetString11
                "", // GetString12
                "", // GetString13
                "", // GetString14
                "", // GetString15
                "", // GetString16
                "", // GetString17
                "", // GetString18
                "", // GetString19
                "", // GetString20
                "", // GetString21
                "", // GetString22
                "", // GetString23
                "", // GetString24
                "", // GetString25
                "[Caijingnaozi] Country code.", // GetString26
                "[Caijingnaozi] Country fail: ", // GetString27
                "[Caijingnaozi] No country code.: ", // GetString28
                "IDFA read failed: ", // GetString29
                "idfv", // GetString30
                "[Caijingnaozi] IDFV: ", // GetString31
                "IDFV read failed: ", // GetString32
                "", // GetString33
                "", // GetString34
                "", // GetString35
                "", // GetString36
                "", // GetString37
                "Interstitial: init....", // GetString38
                "[InterstitialAdController2] Ad opened (full).", // GetString39
                "", // GetString40
                "[InterstitialAdController2] Checking whether the interstitial is ready.", // GetString41
                "[InterstitialAdController2] Signal 32 received.", // GetString42
                "[InterstitialAdController2] Checking whether the ad can be shown.", // GetString43
                "show_at_placement", // GetString44
                "Interstitial: lost the bids.", // GetString45
                "close_requested", // GetString46
                "", // GetString47
                "[InterstitialAdController2] Ad closed (full).", // GetString48
                "", // GetString49
                "", // GetString50
                "", // GetString51
                "show_with_action", // GetString52
                "", // GetString53
                "", // GetString54
                "", // GetString55
                "", // GetString56
                "", // GetString57
                "show_default", // GetString58
                "Interstitial ad impression was recorded.", // GetString59
                "", // GetString60
                "app_open_ads", // GetString61
                "", // GetString62
                "", // GetString63
                "", // GetString64
                "[InterstitialAdController2] Is the interstitial ready to show", // GetString65
                "", // GetString66
                " has no reward amount.", // GetString67
                "[InterstitialAdController2] Signal 18 received.", // GetString68
                "", // GetString69
                "", // GetString70
                "", // GetString71
                "[InterstitialAdController2] Signal 5 received.", // GetString72
                "[InterstitialAdController2] ad config set: ", // GetString73
                "[InterstitialAdController2] Signal 1 received.", // GetString74
                "[InterstitialAdController2] Signal 12 received.", // GetString75
                "", // GetString76
                "", // GetString77
                "", // GetString78
                "[InterstitialAdController2] Checking whether the interstitial is loaded.", // GetString79
                "", // GetString80
                "", // GetString81
                "[InterstitialAdController2] Signal 16 received.", // GetString82
                "Interstitial ad failed to show full screen ad", // GetString83
                "err {0}", // GetString84
                "[InterstitialAdController2] Checking whether the ad is ready to display.", // GetString85
                "", // GetString86
                "Interstitial: signal three.", // GetString87
                "Interstitial ad was clicked!.", // GetString88
                "Paid event: precision={0}, currency={1}, value in micros={2} (interstitial ad)", // GetString89
                "[InterstitialAdController2] Signal 4 received.", // GetString90
                "show_with_callback", // GetString91
                " has no reward amount.", // GetString92
                "Interstitial failed to load, error: {0}.", // GetString93
                "[InterstitialAdController2] Interstitial loaded, reply:  ", // GetString94
                "Interstitial ad loaded..", // GetString95
                "Interstitial unit now configured: ", // GetString96
                "interstitial_idle", // GetString97
                "", // GetString98
                "", // GetString99
                "", // GetString100
                "", // GetString101
                "", // GetString102
                "", // GetString103
                "[InterstitialAdController2] Signal 6 received.", // GetString104
                "", // GetString105
                "[InterstitialAdController2] ad config set: ", // GetString106
                "reload_after_close", // GetString107
                "reload", // GetString108
                "show_retry", // GetString109
                "show_primary", // GetString110
                "show", // GetString111
                "[InterstitialAdController2] ad config set: ", // GetString112
                "", // GetString113
                "", // GetString114
                "", // GetString115
                "App open: reward granted ok.", // GetString116
                "App open unit configured (type A): ", // GetString117
                "show_default", // GetString118
                "[AppOpenAdController] Reset requested.", // GetString119
                "", // GetString120
                "", // GetString121
                "", // GetString122
                "App open: bid listener is off", // GetString123
                "[AppOpenAdController] Checking whether the app open ad is ready.", // GetString124
                "App open ad failed to load, error: {0}...", // GetString125
                "[AppOpenAdController] App open ad loaded, response: ", // GetString126
                "App open ad loaded (done)", // GetString127
                "admob_app_open", // GetString128
                "", // GetString129
                "", // GetString130
                "", // GetString131
                "[AppOpenAdController] unit config set: ", // GetString132
                "", // GetString133
                "App open ad opened its full screen content now", // GetString134
                "show_with_callback", // GetString135
                " has no estimated value.", // GetString136
                "App open ad was clicked (tap).", // GetString137
                "", // GetString138
                "[AppOpenAdController] Initializing.", // GetString139
                "[AppOpenAdController] Is the app open ad ready? Checking", // GetString140
                "", // GetString141
                "Paid event: precision={0}, currency={1}, value micros={2} (app open ad, AdMob).", // GetString142
                "App open ad failed to show full screen content", // GetString143
                "not_ready", // GetString144
                "", // GetString145
                "[AppOpenAdController] unit config set: ", // GetString146
                "App open ad impression has been recorded.", // GetString147
                "admob_app_open_ad_", // GetString148
                "", // GetString149
                "show_default_placement", // GetString150
                "", // GetString151
                "App open ad closed its full screen content now", // GetString152
                "", // GetString153
                "", // GetString154
                "", // GetString155
                "[AppOpenAdController] unit config set: ", // GetString156
                "App open: initializing.", // GetString157
                "reload", // GetString158
                "", // GetString159
                "", // GetString160
                "", // GetString161
                "", // GetString162
                "[S1] The reported amount is not available: ", // GetString163
                "", // GetString164
                "", // GetString165
                "", // GetString166
                "", // GetString167
                "", // GetString168
                "first_load", // GetString169
                "", // GetString170
                "", // GetString171
                "", // GetString172
                "AdMob initialized, adapter statuses: ", // GetString173
                "AdMob initialization completed: ", // GetString174
                "", // GetString175
                "", // GetString176
                "", // GetString177
                "", // GetString178
                "", // GetString179
                "max", // GetString180
                "[mqQkracIFJxjqHT] Request all ads.", // GetString181
                "[mqQkracIFJxjqHT] Request all ads.", // GetString182
                "Request all ads: {0}", // GetString183
                "[mqQkracIFJxjqHT] Request all ads.", // GetString184
                "[mqQkracIFJxjqHT] Request all ads.", // GetString185
                "[mqQkracIFJxjqHT] Request all ads with.", // GetString186
                "[mqQkracIFJxjqHT] Request all ads with.", // GetString187
                "Request all ads with: {0}", // GetString188
                "[mqQkracIFJxjqHT] Request all ads with.", // GetString189
                "[mqQkracIFJxjqHT] Request all ads with.", // GetString190
                "appid", // GetString191
                "videoID", // GetString192
                "insID", // GetString193
                "maxDisplay", // GetString194
                "Remote config: daily limit set to: ", // GetString195
                "enable", // GetString196
                "1", // GetString197
                "country", // GetString198
                "", // GetString199
                "", // GetString200
                "", // GetString201
                "", // GetString202
                "", // GetString203
                "[mqQkracIFJxjqHT] App open init (alternate) is already running", // GetString204
                "[mqQkracIFJxjqHT] Requesting all the ads.", // GetString205
                "Retrying all ads, attempt {0}, the previous load had failed.", // GetString206
                "[mqQkracIFJxjqHT] Ads are still loading, the retry request skipped.", // GetString207
                "[mqQkracIFJxjqHT] SDK is not initialized yet, all ads will retry later", // GetString208
                "[mqQkracIFJxjqHT] Init app open.", // GetString209
                "[mqQkracIFJxjqHT] Init app open.", // GetString210
                "[mqQkracIFJxjqHT] Init app open.", // GetString211
                "app_id", // GetString212
                "video_id", // GetString213
                "inter_id", // GetString214
                "limit_value", // GetString215
                "[mqQkracIFJxjqHT] Apply remote config: ", // GetString216
                "show_value", // GetString217
                "1", // GetString218
                "country_value", // GetString219
                " ", // GetString220
                "", // GetString221
                "[mqQkracIFJxjqHT] Request all ads once.", // GetString222
                "[mqQkracIFJxjqHT] Request all ads once.", // GetString223
                "Request all ads once: {0}", // GetString224
                "[mqQkracIFJxjqHT] Request all ads once.", // GetString225
                "[mqQkracIFJxjqHT] Request all ads once.", // GetString226
                "[mqQkracIFJxjqHT] App open ad is not configured, skip", // GetString227
                "[mqQkracIFJxjqHT] Initializing app open...", // GetString228
                "Stored ads count for today: {0} (limit).", // GetString229
                "app_id", // GetString230
                "video_id", // GetString231
                "inter_id", // GetString232
                "limit_value", // GetString233
                "[mqQkracIFJxjqHT] Apply legacy config: ", // GetString234
                "show_value", // GetString235
                "1", // GetString236
                "country_value", // GetString237
                " ", // GetString238
                "", // GetString239
                "", // GetString240
                "", // GetString241
                "", // GetString242
                "", // GetString243
                "", // GetString244
                "", // GetString245
                "", // GetString246
                "", // GetString247
                "", // GetString248
                "", // GetString249
                "[mqQkracIFJxjqHT] Country list is empty: all countries pass.", // GetString250
                "Checked country ", // GetString251
                " is allowed.", // GetString252
                " is not allowed.", // GetString253
                "Rewarded: initializing", // GetString254
                "", // GetString255
                "", // GetString256
                "", // GetString257
                "", // GetString258
                "Rewarded ad was clicked (tap)", // GetString259
                "admob_app_open_v2", // GetString260
                "", // GetString261
                "", // GetString262
                "Rewarded ad closed, handling the close event.", // GetString263
                "", // GetString264
                "", // GetString265
                "", // GetString266
                "", // GetString267
                "", // GetString268
                "Rewarded ad impression was recorded, ok.", // GetString269
                "Rewarded ad opened its full screen content...", // GetString270
                "", // GetString271
                "Rewarded: lost the bid, off.", // GetString272
                "", // GetString273
                "", // GetString274
                "[AppOpenAdManager] Configured as: ", // GetString275
                "", // GetString276
                "Rewarded ad failed to show its full screen ad", // GetString277
                "", // GetString278
                "", // GetString279
                "", // GetString280
                "", // GetString281
                "", // GetString282
                "", // GetString283
                "", // GetString284
                "", // GetString285
                "User earned the reward: type {0}, amount {1}, granted", // GetString286
                "", // GetString287
                "", // GetString288
                "", // GetString289
                "", // GetString290
                "", // GetString291
                "", // GetString292
                "", // GetString293
                "", // GetString294
                "", // GetString295
                "", // GetString296
                "Paid event: value micros {0}, currency code {1}, precision {2} (app open ads).", // GetString297
                "", // GetString298
                "", // GetString299
                "", // GetString300
                "", // GetString301
                "", // GetString302
                "", // GetString303
                "", // GetString304
                "", // GetString305
                "Processing the payment now..", // GetString306
                "Processing payment (retry)..", // GetString307
                "", // GetString308
                "", // GetString309
                "", // GetString310
                "", // GetString311
                "", // GetString312
                "", // GetString313
                "", // GetString314
                "", // GetString315
                "", // GetString316
                "Won the bid, listener is on", // GetString317
                "[AppOpenAdManager] Is the app open ad available to show?", // GetString318
                "", // GetString319
                "App open ad load completed with: {0}....", // GetString320
                "[AppOpenAdManager] App open ad loaded, response:  ", // GetString321
                "", // GetString322
                "", // GetString323
                "", // GetString324
                "", // GetString325
                "", // GetString326
                "", // GetString327
                "", // CachedString328
                "[AppsFlyerAdapter] Process conversion payload: ", // CachedString329
                "[AppsFlyerAdapter] Process conversion payload: ", // CachedString330
                "payload", // CachedString331
                "af_conversion_data_loaded", // CachedString332
                "", // CachedString333
                "", // CachedString334
                "", // CachedString335
                "", // CachedString336
                "null", // CachedString337
                "null", // CachedString338
                "null", // CachedString339
                "null", // CachedString340
                "is_first_launch", // CachedString341
                "null", // CachedString342
                "deep_link", // CachedString343
                "onAppOpenAttribution", // CachedString344
                "AppsFlyer app open attribution received ", // CachedString345
                "[AppsFlyerAdapter] Report init status: ", // CachedString346
                " report init status: ", // CachedString347
                "onConversionDataSuccess:", // CachedString348
                "AppsFlyer conversion data received (ok):   ", // CachedString349
                "conversionData", // CachedString350
                "af_conversion_data_loaded", // CachedString351
                "media_source", // CachedString352
                "campaign", // CachedString353
                "campaign_id", // CachedString354
                "adset_id", // CachedString355
                "af_status", // CachedString356
                "deep_link_sub1", // CachedString357
                "stored_deep_link", // CachedString358
                "[AppsFlyerAdapter] Report attribution: ", // CachedString359
                " report attribution: ", // CachedString360
                "onAppOpenAttributionFailure", // CachedString361
                "AppsFlyer app open attribution failed ", // CachedString362
                "[AppsFlyerAdapter] Report attribution: ", // CachedString363
                " report attribution: ", // CachedString364
                "onConversionDataFail with error: ", // CachedString365
                "AppsFlyer conversion data request failed:  ", // CachedString366
                "[AppsFlyerAdapter] Report attribution: ", // CachedString367
                " report attribution: ", // CachedString368
                "[AppsFlyerAdapter] Handle init failure: ", // CachedString369
                " handle init failure: ", // CachedString370
                "{0} = {1} (revision {2}), stored by the shell SDK.", // CachedString371
                "{0}={1} (rev {2})", // CachedString372
                "{0}: {1}", // CachedString373
                "{0,-24} {1,-32} r{2}", // CachedString374
                "shell_key_list", // CachedString375
                "shell_kv_store", // CachedString376
                "sdk_version", // CachedString377
                "install_flag", // CachedString378
                "last_flush", // CachedString379
                "data_bytes", // CachedString380
                "unix_timestamp", // CachedString381
                "sess_end", // CachedString382
                "sdk_version", // CachedString383
                "install_flag", // CachedString384
                "launch_report", // CachedString385
                "category", // CachedString386
                "sdk_version", // CachedString387
                "install_flag", // CachedString388
                "launch_report_b", // CachedString389
                "none", // CachedString390
                "app_start", // CachedString391
                "sdk_version", // CachedString392
                "install_flag", // CachedString393
                "session_report", // CachedString394
                "sdk_value_suffix", // CachedString395
                "sdk_value_prefix", // CachedString396
                "device_identifier_id", // CachedString397
                "app_version_name_str", // CachedString398
                "oaid_identifier", // CachedString399
                "android_imei", // CachedString400
                "wifimac", // CachedString401
                "device_uid", // CachedString402
                "adjust_id", // CachedString403
                "", // CachedString404
                "SecureDataStorage", // CachedString405
                "metadata.json", // CachedString406
                "[SecureDataStorage] Delete all entries.", // CachedString407
                "[SecureDataStorage] Delete all entries: ", // CachedString408
                "[SecureDataStorage] Delete entry: ", // CachedString409
                "[SecureDataStorage] Delete entry: ", // CachedString410
                " delete entry: ", // CachedString411
                "", // CachedString412
                "Secure storage remove ", // CachedString413
                "Secure storage, cannot remove ", // CachedString414
                ": ", // CachedString415
                "metadata.json", // CachedString416
                "metadata.json", // CachedString417
                "[SecureDataStorage] Clear all files.", // CachedString418
                "[SecureDataStorage] Clear all files: ", // CachedString419
                "o", // CachedString420
                "[SecureDataStorage] Saved a key: ", // CachedString421
                "[SecureDataStorage] Failed: ", // CachedString422
                "Secure storage: index cleared.", // CachedString423
                "Failed to clear the index ", // CachedString424
                "Queue process failed ", // CachedString425
                "Pruned {0} expired entries from the secure data storage", // CachedString426
                ".dat", // CachedString427
                "", // CachedString428
                "", // CachedString429
                "", // CachedString430
                "", // CachedString431
                "Failed to load stored key: ", // CachedString432
                "", // CachedString433
                "Failed to save key list:  ", // CachedString434
                "", // CachedString435
                "[SecureDataStorage] Delete item: ", // CachedString436
                "[SecureDataStorage] Delete item: ", // CachedString437
                " delete item: ", // CachedString438
                "Purge expired entries: {0}", // CachedString439
                "", // CachedString440
                "", // CachedString441
                "", // CachedString442
                "", // CachedString443
                "", // CachedString444
                "", // CachedString445
                "", // CachedString446
                "", // CachedString447
                "", // CachedString448
                "", // CachedString449
                "", // CachedString450
                "", // CachedString451
                "", // CachedString452
                "", // CachedString453
                "", // CachedString454
                "", // CachedString455
                "", // CachedString456
                "", // CachedString457
                "", // CachedString458
                "", // CachedString459
                "", // CachedString460
                "", // CachedString461
                "", // CachedString462
                "", // CachedString463
                "", // CachedString464
                "", // CachedString465
                "[RemoteLogBridge] Game log assembly not found", // CachedString466
                "[RemoteLogBridge] Game hook attached", // CachedString467
                "[RemoteLogBridge] Game event ", // CachedString468
                "GameLog", // CachedString469
                "GameLog.EventHook", // CachedString470
                "OnTrackEvent", // CachedString471
                "", // CachedString472
                "", // CachedString473
                "[RemoteLogBridge] Attach declared static log hook.", // CachedString474
                "[RemoteLogBridge] Attach declared static log hook.", // CachedString475
                "", // CachedString476
                "14.5", // CachedString477
                "[main] Requesting the App Tracking Transparency authorization from the user, waiting ", // CachedString478
                "", // CachedString479
                "[main] Tracking authorization status {0}", // CachedString480
                "[main] Checking the tracking consent.", // CachedString481
                "14.5", // CachedString482
                "[main] Asking the user for tracking consent.", // CachedString483
                "[main] Checking the tracking authorization.", // CachedString484
                "14.5", // CachedString485
                "[main] Asking the user for tracking authorization.", // CachedString486
                "", // CachedString487
                "", // CachedString488
                "last_open_date", // CachedString489
                "daily_streak_v1", // CachedString490
                "backup_streaks", // CachedString491
                "yyyy-MM-dd", // CachedString492
                "[DailyStreak] first open, streak 1", // CachedString493
                "[DailyStreak] streak below its backup, reset.", // CachedString494
                "[DailyStreak] streak {0}, last open {1}", // CachedString495
                "[DailyStreak] same day, the streak is {0}.", // CachedString496
                "yyyy-MM-dd", // CachedString497
                "[DailyStreak] first open, streak starts at 1", // CachedString498
                "[DailyStreak] streak lower than its backup, restored", // CachedString499
                "yyyy-MM-dd", // CachedString500
                "[DailyStreak] new day, streak {0} (last open {1})", // CachedString501
                "[DailyStreak] same day, streak stays {0}", // CachedString502
                "yyyy-MM-dd", // CachedString503
                "[DailyStreak] first open, streak starts at 1", // CachedString504
                "[DailyStreak] streak lower than its backup, restored", // CachedString505
                "yyyy-MM-dd", // CachedString506
                "[DailyStreak] new day, streak {0} (last open {1})", // CachedString507
                "[DailyStreak] same day, streak stays {0}", // CachedString508
                "yyyy-MM-dd", // CachedString509
                "[DailyStreak] first open, streak starts at 1", // CachedString510
                "[DailyStreak] streak lower than its backup, restored", // CachedString511
                "yyyy-MM-dd", // CachedString512
                "[DailyStreak] new day, streak {0} (last open {1})", // CachedString513
                "[DailyStreak] same day, streak stays {0}", // CachedString514
                "yyyy-MM-dd", // CachedString515
                "[DailyStreak] first open, streak starts at 1", // CachedString516
                "[DailyStreak] streak lower than its backup, restored", // CachedString517
                "yyyy-MM-dd", // CachedString518
                "Track daily streak variant: {0}, {1}", // CachedString519
                "Track daily streak variant: {0}", // CachedString520
                "", // CachedString521
                "", // CachedString522
                "", // CachedString523
                "", // CachedString524
                "", // CachedString525
                "", // CachedString526
                "", // CachedString527
                "", // CachedString528
                "", // CachedString529
                "", // CachedString530
                "", // CachedString531
                "", // CachedString532
                "", // CachedString533
                "", // CachedString534
                "", // CachedString535
                "", // CachedString536
                "", // CachedString537
                "", // CachedString538
                "", // CachedString539
                "", // CachedString540
                "http://localhost:8931/ip?fmt=json", // CachedString541
                "ip", // CachedString542
                "Got: ", // CachedString543
                "public_ip_", // CachedString544
                "IP fetch error: ", // CachedString545
                "key", // CachedString546
                "127.0.0.1", // CachedString547
                "[MobileData] Local IP address: ", // CachedString548
                "", // CachedString549
                "cellular", // CachedString550
                "wifi", // CachedString551
                "", // CachedString552
                "", // CachedString553
                "", // CachedString554
                " / ", // CachedString555
                "", // CachedString556
                "Guest", // CachedString557
                "editor_token", // CachedString558
                "", // CachedString559
                "stored_token", // CachedString560
                "00000000-0000-0000-0000-000000000000", // CachedString561
                "unknown", // CachedString562
                " / ", // CachedString563
                "Local IP failed: ", // CachedString564
                "", // CachedString565
                "", // CachedString566
                "editor_token", // CachedString567
                "", // CachedString568
                "stored_token", // CachedString569
                "00000000-0000-0000-0000-000000000000", // CachedString570
                "unknown", // CachedString571
                "mobile", // CachedString572
                "wifi", // CachedString573
                "none", // CachedString574
                "", // CachedString575
                "", // CachedString576
                "", // CachedString577
                "", // CachedString578
                "", // CachedString579
                "android", // CachedString580
                "unknown_device", // CachedString581
                "127.0.0.1", // CachedString582
                "[MobileData] Local IP address: ", // CachedString583
                "zh-CN", // CachedString584
                "zh-TW", // CachedString585
                "ja", // CachedString586
                "ko", // CachedString587
                "th", // CachedString588
                "vi", // CachedString589
                "id", // CachedString590
                "en", // CachedString591
                "en", // CachedString592
                "fr", // CachedString593
                "de", // CachedString594
                "it", // CachedString595
                "es", // CachedString596
                "pt", // CachedString597
                "ru", // CachedString598
                "nl", // CachedString599
                "sv", // CachedString600
                "no", // CachedString601
                "da", // CachedString602
                "fi", // CachedString603
                "pl", // CachedString604
                "hu", // CachedString605
                "cs", // CachedString606
                "sk", // CachedString607
                "ro", // CachedString608
                "uk", // CachedString609
                "bg", // CachedString610
                "hr", // CachedString611
                "sl", // CachedString612
                "el", // CachedString613
                "ar", // CachedString614
                "he", // CachedString615
                "tr", // CachedString616
                "af", // CachedString617
                "et", // CachedString618
                "lv", // CachedString619
                "lt", // CachedString620
                "eu", // CachedString621
                "ca", // CachedString622
                "{1}x{2} ({0})", // CachedString623
                "mobile", // CachedString624
                "wifi", // CachedString625
                "none", // CachedString626
                "mobile", // CachedString627
                "wifi", // CachedString628
                "none", // CachedString629
                " / ", // CachedString630
                "device_guid", // CachedString631
                "pair_one", // CachedString632
                "pair_two", // CachedString633
                "stored_value", // CachedString634
                "", // CachedString635
                "", // CachedString636
                "", // CachedString637
                "", // CachedString638
                "", // CachedString639
                "", // CachedString640
                "", // CachedString641
                "N", // CachedString642
                " / ", // CachedString643
                "", // CachedString644
                "", // CachedString645
                "en-US", // CachedString646
                "", // CachedString647
                "is_sdk", // CachedString648
                "streak_day_{0}", // CachedString649
                "is_sdk", // CachedString650
                "1", // CachedString651
                "stage_end_{0}", // CachedString652
                "is_sdk", // CachedString653
                "1", // CachedString654
                "level_end_{0}", // CachedString655
                "is_sdk", // CachedString656
                "1", // CachedString657
                "level_start_{0}", // CachedString658
                "is_sdk", // GetString659
                "1", // GetString660
                "stage_skip_{0}", // GetString661
                "", // GetString662
                "", // GetString663
                "Stage complete; the report is sent", // GetString664
                "", // GetString665
                "", // GetString666
                "is_sdk", // GetString667
                "1", // GetString668
                "log_report_url", // GetString669
                "sdk_config", // GetString670
                "is_sdk", // GetString671
                "1", // GetString672
                "app_launch", // GetString673
                "session_seconds", // GetString674
                "campaign_id", // GetString675
                "app_exit", // GetString676
                "is_sdk", // GetString677
                "1", // GetString678
                "session_start", // GetString679
                "session_end", // GetString680
                "session_end", // GetString681
                "field_name", // GetString682
                "field_val", // GetString683
                "field_units", // GetString684
                "user_value", // GetString685
                "ad_type", // GetString686
                "na", // GetString687
                "ad_network", // GetString688
                "na", // GetString689
                "scene", // GetString690
                "request_tag", // GetString691
                "adunit_id", // GetString692
                "af_revenue", // GetString693
                "precision_type", // GetString694
                "country_code", // GetString695
                "campaign_media", // GetString696
                "ad_revenue_arpu_event", // GetString697
                "ad_revenue_arpu_no_usd", // GetString698
                "ad_impression_revenue_reported", // GetString699
                "ad_impression_revenue_s2s_sent", // GetString700
                "is_sdk", // GetString701
                "1", // GetString702
                "elapsed", // GetString703
                "elapsed_seconds", // GetString704
                "session_time", // GetString705
                "campaign_status", // GetString706
                "session_end_sec", // GetString707
                "is_sdk", // GetString708
                "1", // GetString709
                "name", // GetString710
                "min_value", // GetString711
                "max_value", // GetString712
                "min_value_2", // GetString713
                "page_load_time", // GetString714
                "dollar_rate", // GetString715
                "AppLovin", // GetString716
                "max", // GetString717
                "applovin", // GetString718
                "is_sdk", // GetString719
                "1", // GetString720
                "source", // GetString721
                "network", // GetString722
                "unit_id", // GetString723
                "format", // GetString724
                "placement", // GetString725
                "adjusted_text", // GetString726
                "currency", // GetString727
                "precision", // GetString728
                "extra", // GetString729
                "ad_revenue_report", // GetString730
                "sdk_vars", // GetString731
                "country_iso", // GetString732
                "ad_position", // GetString733
                "index", // GetString734
                "level_name", // GetString735
                "progress", // GetString736
                "result", // GetString737
                "level_progress", // GetString738
                "dollar_rate", // GetString739
                "AppLovin", // GetString740
                "max", // GetString741
                "applovin", // GetString742
                "", // GetString743
                "ad_revenue", // GetString744
                "name", // GetString745
                "network", // GetString746
                "key", // GetString747
                "request_tag", // GetString748
                "ad_unit_id", // GetString749
                "dollar_revenue_to_string", // GetString750
                "source", // GetString751
                "impression_data", // GetString752
                "extra", // GetString753
                "ad_revenue_report", // GetString754
                "rev_multiple", // GetString755
                "MAXBidder", // GetString756
                "impression_revenue_event_sent", // GetString757
                "is_sdk", // GetString758
                "1", // GetString759
                "log_url", // GetString760
                "sdk_log_url", // GetString761
                "index", // GetString762
                "is_sdk", // GetString763
                "1", // GetString764
                "log_report_url", // GetString765
                "", // GetString766
                "value", // GetString767
                "AppLovin", // GetString768
                "is_sdk", // GetString769
                "1", // GetString770
                "source", // GetString771
                "network", // GetString772
                "ad_format", // GetString773
                "request_tag", // GetString774
                "ad_unit_id", // GetString775
                "formatted", // GetString776
                "detail", // GetString777
                "placement", // GetString778
                "extra", // GetString779
                "ad_event", // GetString780
                "is_sdk", // GetString781
                "1", // GetString782
                "mobile_data_baseline", // GetString783
                "unix_seconds_offset_g", // GetString784
                "install_info", // GetString785
                "AppsFlyer dev key unset", // GetString786
                "AppsFlyerHandler", // GetString787
                "[AnalyticsReporter] AppsFlyer app ID unset.", // GetString788
                "\\D", // GetString789
                "AppsFlyer iOS app id set: ", // GetString790
                " input: ", // GetString791
                "is_sdk", // GetString792
                "1", // GetString793
                "tutorial_start", // GetString794
                "total_revenue", // GetString795
                "0.00", // GetString796
                "[AnalyticsReporter] Stored revenue unreadable", // GetString797
                "af_currency", // GetString798
                "USD", // GetString799
                "accumulated", // GetString800
                "af_purchase", // GetString801
                "0.00000", // GetString802
                "Accumulated ad revenue: {0}", // GetString803
                "is_sdk", // GetString804
                "1", // GetString805
                "login", // GetString806
                "[AnalyticsReporter] Revenue threshold too low: ", // GetString807
                "session_start_time", // GetString808
                "campaign_id", // GetString809
                "session_end", // GetString810
                "dispa", // GetString811
                "sdk_version_name", // GetString812
                "request_uuid_v4", // GetString813
                "config", // GetString814
                " Sending AppsFlyer event: ", // GetString815
                " params: ", // GetString816
                "config_value", // GetString817
                "AppLovin", // GetString818
                "is_sdk", // GetString819
                "1", // GetString820
                "category", // GetString821
                "network", // GetString822
                "action", // GetString823
                "request_tag", // GetString824
                "ad_unit_id", // GetString825
                "formatted_value", // GetString826
                "label", // GetString827
                "source", // GetString828
                "extra", // GetString829
                "revenue_debug", // GetString830
                "sdk_version_name", // GetString831
                "request_id", // GetString832
                "config", // GetString833
                " event ", // GetString834
                " params: ", // GetString835
                "is_sdk", // GetString836
                "1", // GetString837
                "first_session", // GetString838
                "[AdsBridge] Initializing the ad networks once.", // GetString839
                "[AnalyticsReporter] The AppsFlyer dev key is empty.", // GetString840
                "AppsFlyerTracker", // GetString841
                "[AnalyticsReporter] The AppsFlyer iOS app id is empty.", // GetString842
                "\\D", // GetString843
                "", // GetString844
                "[AnalyticsReporter] AppsFlyer iOS app id: ", // GetString845
                " (configured as ", // GetString846
                "[AdsBridge] Start tracking once.", // GetString847
                "[AnalyticsReporter] Initializing.", // GetString848
                "last_network_type", // GetString849
                "is_sdk", // GetString850
                "1", // GetString851
                "network_type_change_{0}", // GetString852
                "[AnalyticsReporter] The AppsFlyer dev key is empty.", // GetString853
                "AppsFlyerAdapter", // GetString854
                "[AnalyticsReporter] The AppsFlyer iOS app id is empty.", // GetString855
                "\\D", // GetString856
                "", // GetString857
                "[AnalyticsReporter] AppsFlyer iOS app id: ", // GetString858
                " (configured as ", // GetString859
                "sdk_version_name", // GetString860
                "", // GetString861
                "", // GetString862
                "", // GetString863
                "", // GetString864
                "revenue_scale", // GetString865
                "AppLovinMAX", // GetString866
                "revenue_multiple", // GetString867
                "AppLovin", // GetString868
                "is_sdk", // GetString869
                "1", // GetString870
                "ad_type", // GetString871
                "network", // GetString872
                "placement", // GetString873
                "request_tag", // GetString874
                "ad_unit_id", // GetString875
                "revenue_text", // GetString876
                "scene", // GetString877
                "source", // GetString878
                "extra_info", // GetString879
                "refund_details", // GetString880
                "dollar_rate", // GetString881
                "AppLovin", // GetString882
                "max", // GetString883
                "applovin", // GetString884
                "is_sdk", // GetString885
                "1", // GetString886
                "ad_type", // GetString887
                "network", // GetString888
                "placement", // GetString889
                "request_tag", // GetString890
                "ad_unit_id", // GetString891
                "revenue_text", // GetString892
                "scene", // GetString893
                "source", // GetString894
                "extra_info", // GetString895
                "purchase_revenue", // GetString896
                "last_level_report", // GetString897
                "level_{0}", // GetString898
                "secs", // GetString899
                "play_seconds", // GetString900
                "", // GetString901
                "load_end_second", // GetString902
                "load_duration_measurement", // GetString903
                "multiple_obj", // GetString904
                "is_sdk", // GetString905
                "1", // GetString906
                "ad_type", // GetString907
                "network", // GetString908
                "placement", // GetString909
                "request_tag", // GetString910
                "ad_unit_id", // GetString911
                "revenue_text", // GetString912
                "scene", // GetString913
                "source", // GetString914
                "extra_info", // GetString915
                "revenue_breakdown", // GetString916
                "config_value", // GetString917
                "is_sdk", // GetString918
                "1", // GetString919
                "source", // GetString920
                "network", // GetString921
                "unit_id", // GetString922
                "format", // GetString923
                "placement", // GetString924
                "scaled_text", // GetString925
                "currency", // GetString926
                "precision", // GetString927
                "extra", // GetString928
                "purchase", // GetString929
                "multiple_obj", // GetString930
                "is_sdk", // GetString931
                "1", // GetString932
                "ad_platform", // GetString933
                "ad_network", // GetString934
                "ad_source", // GetString935
                "ad_format", // GetString936
                "ad_unit_id", // GetString937
                "revenue_str", // GetString938
                "precision", // GetString939
                "country_code", // GetString940
                "placement", // GetString941
                "impression_log", // GetString942
                "session_start_time", // GetString943
                "campaign_id", // GetString944
                "app_exit", // GetString945
                "last_level", // GetString946
                "is_sdk", // GetString947
                "1", // GetString948
                "track_stored_level_{0}", // GetString949
                "logging_url", // GetString950
                "sdk_log_endpoint", // GetString951
                "revenue_multiple", // GetString952
                "AppLovin", // GetString953
                "max", // GetString954
                "applovin", // GetString955
                "is_sdk", // GetString956
                "1", // GetString957
                "ad_type", // GetString958
                "network", // GetString959
                "placement", // GetString960
                "request_tag", // GetString961
                "ad_unit_id", // GetString962
                "revenue_text", // GetString963
                "scene", // GetString964
                "source", // GetString965
                "extra_info", // GetString966
                "impression_revenue", // GetString967
                "config_value", // GetString968
                "is_sdk", // GetString969
                "1", // GetString970
                "category", // GetString971
                "network", // GetString972
                "action", // GetString973
                "request_tag", // GetString974
                "ad_unit_id", // GetString975
                "formatted_value", // GetString976
                "label", // GetString977
                "source", // GetString978
                "extra", // GetString979
                "ad_revenue_event", // GetString980
                "", // GetString981
                "session_start_time", // GetString982
                "campaign_id", // GetString983
                "session_end", // GetString984
                "chunk_index", // GetString985
                "last_stage", // GetString986
                "is_sdk", // GetString987
                "1", // GetString988
            };
        }

        public static string A7OJ8PWZ() => "idfv";
        public static string AG0J8bsG() => "Apply config response: {0}";
        public static string AI_zkvhG() => "[SdkManager] Remove ad source observer.";
        public static string AK4GHb6K() => ":";
        public static string AKYaWrN0() => " ad initialized, header: ";
        public static string AS0M2s2z() => "bizconfig";
        public static string AXcTNBxx() => "*";
        public static string AbortedClickEntryLogPrefix() => "[AdPlaybackController] Aborted click entry: ";
        public static string AbtC36f0() => "[AdsBridge] Handle init result.";
        public static string ActiveKeyLogPrefix() => "[SdkManager] active key ";
        public static string ActiveKeyLogSeparator() => ", ";
        public static string ActiveKeyValue() => "game_config";
        public static string ActiveVariablePrefix() => "[SdkManager] Active variable: ";
        public static string ActiveVariableSeparator() => ", ";
        public static string AdErrorFormat() => "Ad error: {0}, {1}";
        public static string AdMissingLogText() => "[RewardedAdController2] Ad missing.";
        public static string AdNetworkName() => "Bigo";
        public static string AdSourceField() => "source";
        public static string AdSourceParseError() => "[AdsBridge] Ad source parse error: ";
        public static string AdSourceParseErrorPrefix() => "[SdkManager] ad sources could not be parsed: ";
        public static string AdSourceTextParseErrorPrefix() => "[SdkManager] ad source text could not be parsed: ";
        public static string AdUnitIdText() => "";
        public static string AdapterNameText() => "MaxBannerAdapter";
        public static string AdapterTypeText() => "banner";
        public static string AddressV6ErrorPrefix() => "[DeviceInfoReporter] Local IP address family: ";
        public static string AkM1_puF() => "[SdkManager] Apply saved config.";
        public static string AkYBETXe() => "Banner candidate {0}: unit {1}, network {2}, price {3}";
        public static string AllEntriesKey() => "creativeView";
        public static string AllEntryLogPrefix() => "[AdPlaybackController] All entry: ";
        public static string AllPagesLogPrefix() => "[AdPlaybackController] All pages: ";
        public static string AlreadyInitializedMessage() => "[BdYBSHbx3W] Already initialized.";
        public static string Amb943Li() => "mmp_channel";
        public static string AmountUnavailableSuffix() => ".";
        public static string AppIdFieldKey() => "fallback_text_b";
        public static string AppOpenListType() => "app_open";
        public static string As6re2Qz() => "income";
        public static string AttachingText() => "[MaxBannerAdapter] attaching: ";
        public static string Atz8tfG2() => "http://localhost:8931/track/open";
        public static string AuthCountryField() => "fallback_text_b";
        public static string AuthHeader() => "Authorization";
        public static string AuthRequestLog() => "[SdkManager] Auth request: ";
        public static string AuthScheme() => "Bearer ";
        public static string AuthorizationHeader() => "token";
        public static string AuthorizationScheme() => "Bearer ";
        public static string AuthorizationStatusFormat() => "[BdYBSHbx3W] Tracking authorization status: {0}";
        public static string B11w5Tf0() => "[SdkManager] Handle ad source JSON.";
        public static string B3eWVszv() => " handle ad show event.";
        public static string B80oTNrw() => " ";
        public static string B8hm7C2B() => ".json";
        public static string BANfzFBQ() => "Banner candidate {0}: unit {1}, network {2}, price {3}";
        public static string BFhxu47v() => " try get cached: ";
        public static string BJRcg9l1() => "[SdkManager] Query user info: ";
        public static string BRiyT_wo() => "deviceId";
        public static string BannerAuctionType() => "app_open";
        public static string BannerBidFormat() => "[Auction] banner {0}: network {1}, bid {2}";
        public static string BannerCountFormat() => "[Auction] {0} app open ads take part";
        public static string BannerExtrasPrefix() => "[Auction] app open winner extras: ";
        public static string BannerListType() => "banner";
        public static string BannerNotReadyError() => "[BdYBSHbx3W] Banner not ready error.";
        public static string BannerNotReadyLabel() => "banner_not_ready";
        public static string BannerNotReadyPlacement() => "banner";
        public static string BannerNotReadyValue() => "0";
        public static string BannerShowLabel() => "banner_show";
        public static string BannerShowPlacement() => "banner";
        public static string BannerShowValue() => "1";
        public static string BannerShownText() => "[MaxBannerAdapter] Banner shown.";
        public static string BannerWinnerFormat() => "[Auction] app open winner: {0}";
        public static string BfDec8lr() => "order_id";
        public static string BidLossFormat() => "[Interstitial] lost the auction: {0} {1}";
        public static string BidLossLogFormat() => "[Rewarded] lost the auction: {0} {1}";
        public static string BidWinFormat() => "Bid win: {0}, {1}";
        public static string BidWinLogFormat() => "Bid win: {0}, {1}";
        public static string BidderName() => "AdSdk";
        public static string BidsEventKey() => "json_string";
        public static string BindingWinnerMessage() => "[BdYBSHbx3W] Binding winner.";
        public static string BizConfigReloadName() => "bizconfig";
        public static string BizConfigRequestName() => "bizconfig";
        public static string BmxboHdF() => "limit must be -1 or more";
        public static string BofNhcSp() => "key must not be empty";
        public static string BrGc0XfV() => "Select best rewarded ad: {0}, {1}";
        public static string BujmI1QC() => "[GameSDK] sync request, campaign ";
        public static string BujsCH99() => "elapsed_time";
        public static string BvvJOwrT() => "[SdkManager] Parsing the config list.";
        public static string Bxfp4crv() => "http://localhost:8931/track/ad_event";
        public static string C1I4kgIY() => "application/json";
        public static string C21dAPKd() => "http://localhost:8931/track/event";
        public static string C5TbqtQz() => "[DailyUsageLimiter] Could not save the usage file: ";
        public static string CBnrKiCJ() => "bizconfig";
        public static string CIt7coXj() => " on config: ";
        public static string CK9aJeCS() => "Interstitial winner {0}: unit {1}, network {2}, price {3}";
        public static string CO2L1TMK() => " loading ad ";
        public static string CPN20Xm2() => "VideoClicks/ClickThrough";
        public static string CPOQMFF_() => "[SDKADCOMPONENT] Show rewarded with callbacks.";
        public static string CRbVo03W() => "Initializing ad networks";
        public static string CWZ6Q9XJ() => "request refused";
        public static string C_8rXVZT() => "[SdkManager] Apply config JSON: ";
        public static string CacheCountFormat() => "A/B configs cached: {0}";
        public static string CacheFilePattern() => "*";
        public static string CacheKeyValue() => "ad_source_cache";
        public static string CacheSubfolder() => "/cache";
        public static string CachedCallbackErrorLog() => "[SdkManager] Callback error: ";
        public static string CachedCallbackErrorSeparator() => ", ";
        public static string CachedCountFormat() => "Count: {0}";
        public static string CachedItemsErrorFormat() => "Items error: {0}";
        public static string CachedItemsKey() => "value";
        public static string CachedItemsLogFormat() => "Items: {0}";
        public static string CachedItemsMissingMessage() => "[SdkManager] Items missing.";
        public static string CachedManifestLogPrefix() => "[AdPlaybackController] Manifest: ";
        public static string CachedValueAltErrorPrefix() => "[SdkManager] value of ";
        public static string CachedValueAltErrorSeparator() => ", ";
        public static string CachedValueErrorPrefix() => "[SdkManager] value of ";
        public static string CachedValueErrorSeparator() => ", ";
        public static string CampaignKey() => "campaign_id";
        public static string CfARjJSg() => "[GameSDK] Import session.";
        public static string CfhzLy72() => "[GameSDK] sync failed: {0}";
        public static string ChRwsqzy() => "device_id";
        public static string ChannelCheckLogPrefix() => "[SdkManager] channel ";
        public static string ChannelCheckLogSeparator() => ", ";
        public static string ChannelCheckLogTarget() => " checked against ";
        public static string ChannelCheckNormalized() => " channel check normalized: ";
        public static string ChannelCheckPrefix() => "[AdsBridge] Channel check: ";
        public static string ChannelCheckResultFormat() => "Channel check result: {0}, {1}";
        public static string ChannelCheckSeparator() => ", ";
        public static string ChannelKey() => "mmp_channel";
        public static string ChannelListRequestName() => "bizconfig";
        public static string ChannelMatchLowered() => " checked against ";
        public static string ChannelMatchPrefix() => "[SdkManager] channel ";
        public static string ChannelMatchResultFormat() => "config {0}, matched: {1}";
        public static string ChannelMatchSeparator() => ", ";
        public static string ChannelNormalizedPrefix() => "[SdkManager] Channel normalized: ";
        public static string ChannelNormalizedSeparator() => ", ";
        public static string ChannelRemovedMessage() => "[SdkManager] Channel removed: ";
        public static string ChannelTypeKey() => "networkNameStr";
        public static string Ci6iAPmf() => ", appId=";
        public static string ClearCacheMessage() => "[SdkManager] Clear cache.";
        public static string ClickEntryLogPrefix() => "[AdPlaybackController] Click entry: ";
        public static string ClickedLogText() => "[RewardedAdController2] Clicked.";
        public static string ClickedMessage() => "[InterstitialAdController] Clicked message.";
        public static string ClickedPrefixText() => "[MaxBannerAdapter] clicked: ";
        public static string CloseText() => "[MaxBannerAdapter] Banner closed.";
        public static string ClosedMessage() => "[RewardedAdController] Rewarded ad closed.";
        public static string CodeField() => "code";
        public static string CodeParamKey() => "code";
        public static string CollapseText() => "[MaxBannerAdapter] Collapsing the banner.";
        public static string CollapsedPrefixText() => "[MaxBannerAdapter] collapsed: ";
        public static string CompleteInitMessage() => "[SdkManager] Complete init.";
        public static string CompletionMessage() => "[SdkManager] Start completed.";
        public static string ComponentObjectName() => "AdComponent";
        public static string ConfigContentPrefix() => "[SdkManager] Config content: ";
        public static string ConfigDataLogPrefix() => "[SdkManager] config data: ";
        public static string ConfigErrorFormat() => "Config error: {0}";
        public static string ConfigFetchName() => "bizconfig";
        public static string ConfigJsonPrefix() => "[SdkManager] Config JSON: ";
        public static string ConfigListFormat() => "Config list: {0}";
        public static string ConfigListKey() => "list_value";
        public static string ConfigListMissing() => "[AdsBridge] Config list missing.";
        public static string ConfigListRequestName() => "bizconfig";
        public static string ConfigListRequestTypeValue() => "config_list";
        public static string ConfigRequestKeyValue() => "channel_config";
        public static string ConfigureLogPrefix() => "[RewardedAdController2] configured: ";
        public static string ConfigureMessage() => "[InterstitialAdController] configured: ";
        public static string ConfigurePrefix() => "[RewardedAdController] configured: ";
        public static string ContentCachedCountFormat() => "Content cached count: {0}";
        public static string CountryField() => "fallback_text_b";
        public static string Cqt3mslQ() => "channel_config";
        public static string CreativeIdText() => "";
        public static string CredentialSeparator() => ":";
        public static string CryYU393() => "bizconfig";
        public static string CuXo5ZDQ() => " request show once.";
        public static string CurrencyField() => "currency";
        public static string CurrencyKey() => "currency";
        public static string CurrentEntriesKey() => "start";
        public static string CurrentEntryLogPrefix() => "[AdPlaybackController] Current entry: ";
        public static string CurrentPageLogPrefix() => "[AdPlaybackController] Current page: ";
        public static string D3b6vJgm() => "[SdkManager] Mark ready and notify.";
        public static string D4O3o1QP() => "[GameSDK] Reload assets cache option: ";
        public static string D5OQaKiY() => "[SdkManager] Process request response: ";
        public static string D6ga9WLd() => "fallback_show";
        public static string D6q3r5xm() => "[SplashAd] Is available.";
        public static string D7I3RzT5() => "InLine";
        public static string DCDudTUK() => "No interstitial ad loaded, skipping show";
        public static string DKRN_pJq() => "[Kwai] SDK initialized: success {0}, test mode {1}, country {2}, consent {3}, {4}";
        public static string DOvPKfet() => "[main] Checking the tracking consent status.";
        public static string DataField() => "data";
        public static string DeAtGz0w() => "init pending";
        public static string DebugFlagKey() => "is_debug";
        public static string DefaultCacheKey() => "bizconfig";
        public static string DefaultChannelValue() => "organic";
        public static string DefaultFirstName() => "";
        public static string DefaultIdfa() => "00000000-0000-0000-0000-000000000000";
        public static string DefaultIdfv() => "";
        public static string DefaultQuery() => "query";
        public static string DefaultRequestName() => "bizconfig";
        public static string DefaultServiceName() => "bizconfig";
        public static string DescriptionFormat01() => "{0}";
        public static string DescriptionFormat02() => "{0}";
        public static string DescriptionFormat03() => "graphicsDeviceType: {0}";
        public static string DescriptionFormat04() => "graphicsDeviceVendorID: {0}";
        public static string DescriptionFormat05() => "graphicsMemorySize: {0}\n";
        public static string DescriptionFormat06() => "graphicsMultiThreaded: {0}\n";
        public static string DescriptionFormat07() => "graphicsShaderLevel: {0}\n";
        public static string DescriptionFormat08() => "maxTextureSize: {0}\n";
        public static string DescriptionFormat09() => "npotSupport: {0}\n";
        public static string DescriptionFormat10() => "processorCount: {0}\n";
        public static string DescriptionFormat11() => "processorFrequency: {0}";
        public static string DescriptionFormat12() => "systemMemorySize: {0}";
        public static string DescriptionPart01() => "deviceModel: ";
        public static string DescriptionPart02() => "\ndeviceName: ";
        public static string DescriptionPart03() => "\ndeviceType: ";
        public static string DescriptionPart04() => "\ndeviceUniqueIdentifier: ";
        public static string DescriptionPart05() => "\ngraphicsDeviceID: ";
        public static string DescriptionPart06() => "\ngraphicsDeviceName: ";
        public static string DescriptionPart07() => "\ngraphicsDeviceVendor: ";
        public static string DescriptionPart08() => "\ngraphicsDeviceVersion: ";
        public static string DescriptionPart09() => "\nprocessorType: ";
        public static string DescriptionPart10() => "\noperatingSystem: ";
        public static string DescriptionSeparator() => "\n";
        public static string DestroyAndLogText() => "[MaxBannerAdapter] destroying banner ";
        public static string DestroyCleanlyText() => "[MaxBannerAdapter] destroying banner ";
        public static string DestroyedText() => "[MaxBannerAdapter] Banner destroyed.";
        public static string DestroyingText() => "[MaxBannerAdapter] destroying banner ";
        public static string DeviceIdFallback() => "";
        public static string DeviceIdField() => "initialize_stored_id";
        public static string DeviceIdKey() => "device_id";
        public static string DeviceIdPlaceholder() => "[IFA]";
        public static string DeviceInfoCacheKey() => "query";
        public static string DeviceInfoLogSuffix() => ".";
        public static string DeviceInfoRequestKey() => "device_report";
        public static string DiLOv90x() => " initialize ad with delay: ";
        public static string Di_jlGoy() => "";
        public static string DialogAfrikaans() => "Afrikaans";
        public static string DialogArabic() => "العربية";
        public static string DialogBasque() => "Euskara";
        public static string DialogBelarusian() => "Беларуская";
        public static string DialogBulgarian() => "Български";
        public static string DialogCatalan() => "Català";
        public static string DialogChinese() => "中文";
        public static string DialogCzech() => "Čeština";
        public static string DialogDanish() => "Dansk";
        public static string DialogDefault() => "English";
        public static string DialogDutch() => "Nederlands";
        public static string DialogEnglish() => "English";
        public static string DialogEstonian() => "Eesti";
        public static string DialogFaroese() => "Føroyskt";
        public static string DialogFinnish() => "Suomi";
        public static string DialogFrench() => "Français";
        public static string DialogGerman() => "Deutsch";
        public static string DialogGreek() => "Ελληνικά";
        public static string DialogHebrew() => "עברית";
        public static string DialogHindi() => "हिन्दी";
        public static string DialogHungarian() => "Magyar";
        public static string DialogIcelandic() => "Íslenska";
        public static string DialogIndonesian() => "Bahasa Indonesia";
        public static string DialogItalian() => "Italiano";
        public static string DialogJapanese() => "日本語";
        public static string DialogKorean() => "한국어";
        public static string DialogLatvian() => "Latviešu";
        public static string DialogLithuanian() => "Lietuvių";
        public static string DialogNorwegian() => "Norsk";
        public static string DialogPolish() => "Polski";
        public static string DialogPortuguese() => "Português";
        public static string DialogRomanian() => "Română";
        public static string DialogRussian() => "Русский";
        public static string DialogSerboCroatian() => "Srpskohrvatski";
        public static string DialogSlovak() => "Slovenčina";
        public static string DialogSlovenian() => "Slovenščina";
        public static string DialogSpanish() => "Español";
        public static string DialogSwedish() => "Svenska";
        public static string DialogThai() => "ไทย";
        public static string DialogTurkish() => "Türkçe";
        public static string DialogUkrainian() => "Українська";
        public static string DialogVietnamese() => "Tiếng Việt";
        public static string DictJsonLogPrefix() => "[SdkManager] dictionary ";
        public static string DictJsonLogSeparator() => ", ";
        public static string DictJsonVariableKeyValue() => "net_config";
        public static string DictJsonVariablePrefix() => "[SdkManager] Dict JSON variable: ";
        public static string DictJsonVariableSeparator() => ", ";
        public static string DictionaryListLogPrefix() => "[SdkManager] dictionary list ";
        public static string DictionaryListLogSeparator() => ", ";
        public static string DictionaryVariablePrefix() => "[SdkManager] Dictionary variable: ";
        public static string DictionaryVariableSeparator() => ", ";
        public static string DismissedLogText() => "[RewardedAdController2] Dismissed.";
        public static string DismissedMessage() => "[InterstitialAdController] Dismissed message.";
        public static string DispatchErrorFormat() => "Dispatch error: {0}";
        public static string DisplayedText() => "[MaxBannerAdapter] Banner displayed.";
        public static string DkKpCxfv() => "Dk kp cxfv: {0}, {1}";
        public static string DkLcgJkb() => "ecpm";
        public static string Ds5ChPLr() => "Select best rewarded ad: {0}, {1}";
        public static string DtQzE2DF() => "price";
        public static string E37j78hY() => "no_ad_ready";
        public static string E5E1K1LG() => "[SdkManager] Apply config JSON: ";
        public static string E5Y4FoVm() => "Bearer ";
        public static string E8o4WQm0() => "[PrisaZaADCOMPONENT] Empty cleanup: ";
        public static string ECLnMqmW() => "Interstitial candidate {0}: unit {1}, network {2}, price {3}";
        public static string EKIzkNiD() => "[SdkManager] Handle request response: ";
        public static string ERK7mSOk() => "[SdkManager] Handle ad source JSON: ";
        public static string ERclSJXQ() => "reward";
        public static string EWWLlEhR() => " request show once.";
        public static string EZBNoqgw() => "events";
        public static string E_BgCQ5I() => "[SdkManager] Process request response: ";
        public static string EcMCIP71() => "[ASSETURI]";
        public static string EmnNUljk() => "No app open ad loaded, skipping show";
        public static string EmptyAdSourceTextWarning() => "[SdkManager] The ad source text is empty.";
        public static string EmptyAdSourceWarning() => "[AdsBridge] Empty ad source warning.";
        public static string EmptyApiUrlError() => "[AdsBridge] Empty API URL error.";
        public static string EmptyKeyError() => "empty key";
        public static string EmptyKeyLog() => "[SdkManager] The key is empty.";
        public static string EmptyResponseLog() => "[SdkManager] Empty response: ";
        public static string EmptyResponsePrefix() => "[SdkManager] Empty response: ";
        public static string EmptyResponseReason() => "empty";
        public static string EmptyResponseStatus() => "empty";
        public static string EncryptedAuthHeader() => "Authorization";
        public static string EncryptedAuthScheme() => "Bearer ";
        public static string EncryptedBodyPrefix() => "[SdkManager] Encrypted body: ";
        public static string EncryptedDataField() => "data";
        public static string EncryptedInvalidUrlLog() => "[SdkManager] Encrypted invalid URL.";
        public static string EncryptedKeySeparator() => ":";
        public static string EncryptedMissingConfigLog() => "[SdkManager] Encrypted missing config.";
        public static string EncryptedParamsField() => "params";
        public static string EncryptedPayloadLog() => "[SdkManager] Encrypted payload: ";
        public static string EncryptedPlainType() => "bizconfig";
        public static string EncryptedRequestIdField() => "name";
        public static string EncryptedRequestStartLog() => "[SdkManager] Encrypted request start: ";
        public static string EncryptedRequestStartLogSuffix() => ".";
        public static string EncryptedTokenLog() => "[SdkManager] Encrypted token.";
        public static string EncryptedTypeField() => "type";
        public static string EncryptedUrlScheme() => "http";
        public static string EntryNodePath() => "MediaFile";
        public static string EnvironmentLogPrefix() => "[AdPlaybackController] Environment: ";
        public static string EnvironmentLogSuffix() => ".";
        public static string ErrorCodeFormat() => "code {0}: {1}";
        public static string ErrorDetailFormat() => "Error detail: {0}, {1}";
        public static string ErrorReportMessage() => "[SdkManager] Error reported.";
        public static string Ev_CTW3H() => "[Tracker] request failed: ";
        public static string ExZ939kp() => "obj";
        public static string ExpandedPrefixText() => "[MaxBannerAdapter] expanded: ";
        public static string ExtraEntriesKey() => "pause";
        public static string ExtraEntryLogPrefix() => "[AdPlaybackController] Extra entry: ";
        public static string ExtraInfoField() => "extra_info";
        public static string ExtrasSuffix() => ".";
        public static string F8WZht0D() => "organic";
        public static string FB5nN_CP() => "[SdkManager] Send signed request: ";
        public static string FDXXSTDI() => "[SdkManager] Report device info: ";
        public static string FNmYBmD5() => "App open candidate {0}: unit {1}, network {2}, price {3}";
        public static string FRoEvtW_() => "Apply config JSON: {0}";
        public static string FSmZxzcW() => "MediaFiles";
        public static string FYML3e5F() => "[SdkManager] Parse config JSON.";
        public static string FallbackAddress() => "127.0.0.1";
        public static string FallbackAddressErrorPrefix() => "[DeviceInfoReporter] Fallback address error: ";
        public static string FallbackTextKey() => "fallback_text_b";
        public static string FegJSKMN() => "Unregister listener: {0}, {1}";
        public static string FetchRequestNameValue() => "revenue_threshold";
        public static string FetchRequestType() => "bizconfig";
        public static string FilterValueA() => "cn";
        public static string FilterValueB() => "cn";
        public static string FilterValueC() => "cn";
        public static string FilterValueD() => "cn";
        public static string FilterValueE() => "cn";
        public static string FilteredEntriesKey() => "unmute";
        public static string FilteredEntryLogPrefix() => "[AdPlaybackController] Filtered entry: ";
        public static string FinishInitMessage() => "[SdkManager] Finish init.";
        public static string FinishedLog() => "[AdsBridge] Finished.";
        public static string FirstNameLogPrefix() => "[AdPlaybackController] First name: ";
        public static string FixedPlaceholderA() => "[IFATYPE]";
        public static string FixedPlaceholderB() => "[LIMITADTRACKING]";
        public static string FixedPlaceholderC() => "[APIFRAMEWORKS]";
        public static string FixedValueA() => "aaid";
        public static string FixedValueB() => "0";
        public static string FixedValueC() => "2";
        public static string FnCD95Au() => "taxNo";
        public static string FsvFxxc_() => "code";
        public static string FusNPgXA() => "[EventBus] A queued message failed: ";
        public static string Fv3YQisS() => "[APIFRAMEWORKS]";
        public static string G0XquE9J() => " initializing on ";
        public static string GRvakaSI() => "key must not be empty";
        public static string GUnZJ0z9() => "must_af_callback";
        public static string GVTLsw3A() => "max_rewarded";
        public static string GXTRBZ3Z() => "[DailyUsageLimiter] {0}: limit {1}, used {2}";
        public static string GeEopHf5() => "[SdkManager] Ge eop hf.";
        public static string GetAbConfigLogPrefix() => "[SdkManager] A/B config: ";
        public static string GetActionKey() => "action";
        public static string GetActiveKeyLogPrefix() => "[SdkManager] Active key: ";
        public static string GetActiveKeyLogSeparator() => ", ";
        public static string GetAdClosedMessage() => " ad closed.";
        public static string GetAdConfigLogPrefix() => "[SdkManager] Ad config: ";
        public static string GetAdConfigParseWarning() => "[SdkManager] Ad config parse warning: ";
        public static string GetAdFormat() => "app_open";
        public static string GetAdInfoSeparator() => ", ";
        public static string GetAdLoadDurationKey() => "duration";
        public static string GetAdLoadStartKey() => "start_time";
        public static string GetAdLoadedString() => "[AppOpenAdManager] App open ad loaded.";
        public static string GetAdMissingMessage() => " ad missing.";
        public static string GetAdRevenueMultiplierKey() => "revenue_multiple";
        public static string GetAdSourceKey() => "admob";
        public static string GetAdTypeTag() => "interstitial";
        public static string GetAdUnitMissingText() => " has no ad unit id, load skipped.";
        public static string GetAdapterName() => "S1";
        public static string GetAdapterText() => "AppOpenAdManager";
        public static string GetAllowedUrl() => "http://localhost:8931/";
        public static string GetAlreadyInitializedText() => "[AdSdk] Already initialized.";
        public static string GetAlreadyReportingLog() => "[SdkManager] Already reporting.";
        public static string GetAltTypeValue() => "1";
        public static string GetAlternateSessionMessage() => "[SdkBootstrap] Starting the in-house session.";
        public static string GetAppIdKeyA() => "appid";
        public static string GetAppIdKeyB() => "appid";
        public static string GetAppIdKeyC() => "appid";
        public static string GetAppIdMissingText() => "[AdSdk] App ID missing.";
        public static string GetAppKey() => "";
        public static string GetAppKeyKeyA() => "appkey";
        public static string GetAppKeyKeyB() => "appkey";
        public static string GetAppKeyKeyC() => "appkey";
        public static string GetAppKeyKeyD() => "appkey";
        public static string GetAppLaunchEventName() => "app_launch";
        public static string GetAppSecret() => "";
        public static string GetAssignedMessage() => "[CodeControl] Assigned message.";
        public static string GetAttributionStatusPrefix() => "[AnalyticsReporter] Attribution status: ";
        public static string GetAuthorizationLogPrefix() => "[AnalyticsReporter] tracking authorization: ";
        public static string GetAvailabilityLogTail() => ".";
        public static string GetBannerEventName() => "banner";
        public static string GetBannerKey1() => "ad_image_index";
        public static string GetBannerKey2() => "ad_template_id";
        public static string GetBannerKey3() => "ad_creative_id";
        public static string GetBannerKey4() => "ad_tracking_id";
        public static string GetBannerKey5() => "ad_from";
        public static string GetBannerKey6() => "ad_style";
        public static string GetBannerKey7() => "ad_show";
        public static string GetBannerKey8() => "ad_method";
        public static string GetBannerKey9() => "device_type";
        public static string GetBannerTypeKey() => "is_sdk";
        public static string GetBannerTypeValue() => "1";
        public static string GetBidderName() => "AdSdk";
        public static string GetBoostEventName() => "boost";
        public static string GetBoostKey1() => "format_of_displayed_ad";
        public static string GetBoostKey2() => "app_language";
        public static string GetBoostKey3() => "app_version_code";
        public static string GetBoostKey4() => "app_version";
        public static string GetBoostKey5() => "ad_platform";
        public static string GetBoostKey6() => "backup_ad";
        public static string GetBoostKey7() => "os";
        public static string GetBoostKey8() => "os_version_code";
        public static string GetBoostKey9() => "os_version";
        public static string GetBoostTypeKey() => "is_sdk";
        public static string GetBoostTypeValue() => "1";
        public static string GetBuildText() => "1";
        public static string GetCacheLogTail() => ".";
        public static string GetCallerHeader() => "[caller] ";
        public static string GetCallerSendSeparator() => ": ";
        public static string GetCallerSeparator() => ": ";
        public static string GetCampaignField() => "campaign";
        public static string GetCanShowLogHead() => "[AppOpenAdManager] ";
        public static string GetCanShowLogTail() => ".";
        public static string GetChannelEventName1() => "ad_revenue_arpu_event";
        public static string GetChannelEventName2() => "ad_revenue_arpu_no_usd";
        public static string GetChannelEventName3() => "ad_impression_revenue_reported";
        public static string GetChannelEventName4() => "ad_impression_revenue_s2s_sent";
        public static string GetChannelKey1() => "channel_param_1";
        public static string GetChannelKey10() => "channel_param_10";
        public static string GetChannelKey2() => "channel_param_2";
        public static string GetChannelKey3() => "channel_param_3";
        public static string GetChannelKey4() => "channel_param_4";
        public static string GetChannelKey5() => "channel_param_5";
        public static string GetChannelKey6() => "channel_param_6";
        public static string GetChannelKey7() => "channel_param_7";
        public static string GetChannelKey8() => "channel_param_8";
        public static string GetChannelKey9() => "channel_param_9";
        public static string GetChannelLogPrefix() => "[SdkManager] Channel: ";
        public static string GetChannelValue1() => "1";
        public static string GetChannelValue2() => "na";
        public static string GetChannelValue3() => "na";
        public static string GetChannelValue5() => "";
        public static string GetChannelValue6() => "";
        public static string GetChannelValue8() => "na";
        public static string GetChannelsField() => "mmp_channel";
        public static string GetChannelsHeaderLog() => "[SdkManager] Channels header.";
        public static string GetCheckLogHead() => "[AppOpenAdManager] ";
        public static string GetCheckLogTail() => ".";
        public static string GetCheckpointCounterKey() => "use_ad_count";
        public static string GetCheckpointEventFormat() => "ad_show_{0}";
        public static string GetClickedLogText() => " clicked: ";
        public static string GetClickedMessage() => " clicked message.";
        public static string GetClickedText() => " clicked text: ";
        public static string GetCompleteLogHead() => "[AppOpenAdManager] ";
        public static string GetCompleteLogTail() => ".";
        public static string GetConfigCountFormat() => "Config count: {0}";
        public static string GetConfigEventName() => "config";
        public static string GetConfigInvokeErrorPrefix() => "[SdkManager] Config invoke error: ";
        public static string GetConfigInvokeErrorSeparator() => ", ";
        public static string GetConfigKey1() => "total_upload";
        public static string GetConfigKey10() => "extra";
        public static string GetConfigKey2() => "last_use_overtime";
        public static string GetConfigKey3() => "last_open_app";
        public static string GetConfigKey4() => "first_open_app";
        public static string GetConfigKey5() => "use_overtime";
        public static string GetConfigKey6() => "screen_value";
        public static string GetConfigKey7() => "config_request_failed_time";
        public static string GetConfigKey8() => "device_id";
        public static string GetConfigKey9() => "clickadvertisinginterval";
        public static string GetConfigMessage() => " configured: ";
        public static string GetConfigTypeKey() => "is_sdk";
        public static string GetConfigTypeValue() => "1";
        public static string GetConfigureLogHeadB() => "[AppOpenAdManager] ";
        public static string GetConfigureLogTail() => ".";
        public static string GetConfigureLogTailB() => " configured: ";
        public static string GetConfigureMessage() => " configure message: ";
        public static string GetConfigureText() => " configured: ";
        public static string GetCostEventName() => "cost_time";
        public static string GetCostKey1() => "name";
        public static string GetCostKey2() => "start_time";
        public static string GetCostKey3() => "end_time";
        public static string GetCostKey4() => "duration";
        public static string GetCostKey5() => "type";
        public static string GetCostTypeKey() => "is_sdk";
        public static string GetCostTypeValue() => "1";
        public static string GetCountKey() => "ad_count";
        public static string GetCounterKey() => "ad_save_times";
        public static string GetCountriesKeyA() => "country";
        public static string GetCountriesKeyB() => "country";
        public static string GetCountriesKeyC() => "country";
        public static string GetCountriesReplacementA() => "";
        public static string GetCountriesReplacementB() => "";
        public static string GetCountriesReplacementC() => "";
        public static string GetCountriesSearchA() => " ";
        public static string GetCountriesSearchB() => " ";
        public static string GetCountriesSearchC() => " ";
        public static string GetCountryBlockedText() => "[AdSdk] Country blocked.";
        public static string GetCountryCodeError() => "[Caijingnaozi] Country code error: ";
        public static string GetCountryField() => "fallback_text_b";
        public static string GetCountryFieldAlt() => "fallback_text_b";
        public static string GetCountryLogPrefix() => "[AdSdk] country: ";
        public static string GetCountryPrefixText() => "[AdSdk] Country: ";
        public static string GetCrashEventName() => "crash";
        public static string GetCrashKey1() => "crash_id";
        public static string GetCrashKey2() => "device_model";
        public static string GetCrashKey3() => "platform";
        public static string GetCrashKey4() => "version";
        public static string GetCrashKey5() => "os_version";
        public static string GetCrashKey6() => "value";
        public static string GetCrashKey7() => "ad_platform";
        public static string GetCrashKey8() => "device_id";
        public static string GetCrashKey9() => "extra";
        public static string GetCrashTypeKey() => "is_sdk";
        public static string GetCrashTypeValue() => "1";
        public static string GetCurrencyField() => "currency";
        public static string GetDailyLimitErrorA() => "[TopOnAdBridge] invalid daily limit: ";
        public static string GetDailyLimitErrorB() => "[TopOnAdBridge] invalid daily limit: ";
        public static string GetDailyLimitErrorC() => "[TopOnAdBridge] invalid daily limit: ";
        public static string GetDailyLimitKeyA() => "maxDisplay";
        public static string GetDailyLimitKeyB() => "maxDisplay";
        public static string GetDailyLimitKeyC() => "maxDisplay";
        public static string GetDataField() => "value";
        public static string GetDebugEnabledValue() => "1";
        public static string GetDebugField() => "value";
        public static string GetDebugSessionMessage() => "[SdkBootstrap] Starting a debug session.";
        public static string GetDefaultCountry() => "default";
        public static string GetDefaultKeywords() => "game";
        public static string GetDefaultMimeType() => "video/mp4";
        public static string GetDefaultPath() => "/ads/bid";
        public static string GetDeltaValueKey() => "duration";
        public static string GetDetailHeader() => "[DebugLogger] Detail header: ";
        public static string GetDetailSendSeparator() => ", ";
        public static string GetDetailSeparator() => ", ";
        public static string GetDetailedEventName() => "ad_show_result";
        public static string GetDeviceEventName() => "ad_load_result";
        public static string GetDeviceIdField() => "device_id";
        public static string GetDeviceKey() => "device";
        public static string GetDeviceReportLogPrefix() => "[SdkManager] device report: ";
        public static string GetDeviceReportLogSuffix() => ".";
        public static string GetDeviceReportName() => "query";
        public static string GetDeviceReportPath() => "device_report";
        public static string GetDeviceStatusEventName() => "device_status";
        public static string GetDeviceStatusKey() => "device_status_value";
        public static string GetDeviceStatusValue() => "1";
        public static string GetDictJsonLogPrefix() => "[SdkManager] Dict JSON: ";
        public static string GetDictJsonLogSeparator() => ", ";
        public static string GetDictionaryEventName() => "dictionary";
        public static string GetDictionaryEventNameB() => "sdk_event";
        public static string GetDictionaryListLogPrefix() => "[SdkManager] Dictionary list: ";
        public static string GetDictionaryListLogSeparator() => ", ";
        public static string GetDictionaryTypeKey() => "is_sdk";
        public static string GetDictionaryTypeValue() => "1";
        public static string GetDiffKey() => "duration";
        public static string GetDisabledFormat() => "[AdSdk] In-house ads are switched off (enabled: {0})";
        public static string GetDismissLogHead() => "[AppOpenAdManager] ";
        public static string GetDismissLogTail() => ".";
        public static string GetDismissedMessage() => " dismissed message.";
        public static string GetDisplayFailedLogText() => " failed to display: ";
        public static string GetDisplayFailedText() => " display failed: ";
        public static string GetDisplayedLogText() => " displayed: ";
        public static string GetDisplayedText() => " displayed text: ";
        public static string GetEditorKeywords() => "test";
        public static string GetEighthValue() => "_daily_shows";
        public static string GetEmptyAdConfigWarning() => "[SdkManager] Empty ad config warning.";
        public static string GetEmptyUrlError() => "[SdkManager] Empty URL error.";
        public static string GetEntrySendSeparator() => ": ";
        public static string GetEntrySeparator() => ": ";
        public static string GetErrorEventName() => "error";
        public static string GetErrorFormat() => "code {0}: {1}";
        public static string GetErrorKey1() => "acc_id";
        public static string GetErrorKey2() => "app_applicationid";
        public static string GetErrorKey3() => "sid";
        public static string GetErrorKey4() => "app_author";
        public static string GetErrorKey5() => "media";
        public static string GetErrorKey6() => "apps";
        public static string GetErrorKey7() => "ad_platform";
        public static string GetErrorKey8() => "device_id";
        public static string GetErrorKey9() => "deviceinfo";
        public static string GetErrorLogEventName() => "error_log";
        public static string GetErrorLogFormat() => "Error: {0}";
        public static string GetErrorLogKey() => "error_log_value";
        public static string GetErrorLogUrlKey() => "log_report_url";
        public static string GetErrorLogValue() => "1";
        public static string GetErrorSeparator() => ", ";
        public static string GetErrorTypeKey() => "is_sdk";
        public static string GetErrorTypeValue() => "1";
        public static string GetEventValueKey() => "value";
        public static string GetExemptNetwork1() => "AppLovin";
        public static string GetExemptNetwork2() => "max";
        public static string GetExemptNetworkPart() => "applovin";
        public static string GetExperimentEventName() => "experiment";
        public static string GetExperimentKey1() => "experiment_id";
        public static string GetExperimentKey10() => "extra";
        public static string GetExperimentKey2() => "variant";
        public static string GetExperimentKey3() => "group";
        public static string GetExperimentKey4() => "country_code";
        public static string GetExperimentKey5() => "app_version";
        public static string GetExperimentKey6() => "user_type";
        public static string GetExperimentKey7() => "value";
        public static string GetExperimentKey8() => "ad_platform";
        public static string GetExperimentKey9() => "device_id";
        public static string GetExperimentTypeKey() => "is_sdk";
        public static string GetExperimentTypeValue() => "1";
        public static string GetExtraKey() => "reason";
        public static string GetFailureLabel() => "load_failed";
        public static string GetFetchConfigName() => "query";
        public static string GetFifthValue() => "topon";
        public static string GetFirstValue() => "admob";
        public static string GetFloatEventName() => "ad_load_time";
        public static string GetFourthUrl() => "mailto:support@example.com";
        public static string GetFourthValue() => "max";
        public static string GetFrameHeader() => "[frame] ";
        public static string GetFrameSendSeparator() => ": ";
        public static string GetFrameSeparator() => ": ";
        public static string GetGameEventName() => "game";
        public static string GetGameKey1() => "game_id";
        public static string GetGameKey2() => "level";
        public static string GetGameKey3() => "mode";
        public static string GetGameKey4() => "score";
        public static string GetGameKey5() => "duration";
        public static string GetGameKey6() => "value";
        public static string GetGameKey7() => "ad_platform";
        public static string GetGameKey8() => "device_id";
        public static string GetGameKey9() => "extra";
        public static string GetGameTypeKey() => "is_sdk";
        public static string GetGameTypeValue() => "1";
        public static string GetHeaderLabel() => ", header: ";
        public static string GetHeartbeatEventName() => "heartbeat";
        public static string GetHelpEventName() => "help";
        public static string GetHelpKey1() => "music";
        public static string GetHelpKey2() => "valid_ad";
        public static string GetHelpKey3() => "click_valid_state";
        public static string GetHelpKey4() => "click_invalid_handle";
        public static string GetHelpTypeKey() => "is_sdk";
        public static string GetHelpTypeValue() => "1";
        public static string GetHiddenLogText() => " hidden: ";
        public static string GetHiddenText() => " hidden text: ";
        public static string GetIapTagKey() => "revenue_type";
        public static string GetIdfaField() => "idfa";
        public static string GetIdfaLogPrefix() => "[SdkManager] IDFA: ";
        public static string GetIdfvField() => "idfv";
        public static string GetIdfvLogPrefix() => "[SdkManager] IDFV: ";
        public static string GetInfoSeparator() => ", ";
        public static string GetInitConfigLogHead() => "[AppOpenAdManager] ";
        public static string GetInitConfigLogTail() => ".";
        public static string GetInitLogTail() => ".";
        public static string GetInitMessage() => "[S1] Init message: ";
        public static string GetInitRequestName() => "query";
        public static string GetInitResultFormat() => "[AdSdk] init result: success {0}, code {1}, message {2}";
        public static string GetInitializeMessage() => " initializing.";
        public static string GetInitializedText() => " initialized text.";
        public static string GetInstallEventName() => "install";
        public static string GetInstallEventName1() => "install_1";
        public static string GetInstallEventName2() => "install_2";
        public static string GetInstallEventName3() => "install_3";
        public static string GetInstallEventName4() => "install_4";
        public static string GetInstallKey1() => "install_param_1";
        public static string GetInstallKey10() => "install_param_10";
        public static string GetInstallKey2() => "install_param_2";
        public static string GetInstallKey3() => "install_param_3";
        public static string GetInstallKey4() => "install_param_4";
        public static string GetInstallKey5() => "install_param_5";
        public static string GetInstallKey6() => "install_param_6";
        public static string GetInstallKey7() => "install_param_7";
        public static string GetInstallKey8() => "install_param_8";
        public static string GetInstallKey9() => "install_param_9";
        public static string GetInstallTypeKey() => "is_sdk";
        public static string GetInstallTypeValue() => "1";
        public static string GetInstallValue1() => "0";
        public static string GetInstallValue2() => "organic";
        public static string GetInstallValue3() => "";
        public static string GetInstallValue5() => "";
        public static string GetInstallValue6() => "1.0";
        public static string GetInstallValue8() => "0";
        public static string GetInterUnitKey1() => "insID_1";
        public static string GetInterUnitKey2() => "insID_2";
        public static string GetInterUnitKeyA() => "insID";
        public static string GetInterUnitKeyB() => "insID";
        public static string GetInterUnitKeyC() => "insID";
        public static string GetInterstitialCountFormat() => "Interstitial count: {0}";
        public static string GetInterstitialPoolFullText() => "[AdSdk] The interstitial cache is full, load skipped.";
        public static string GetInterstitialPriceFormat() => "[AdSdk] interstitial {0} bid {1}";
        public static string GetInterstitialReloadFormat() => "Interstitial reload: {0}, {1}, {2}, {3}";
        public static string GetInterstitialRetryPendingText() => "[AdSdk] An interstitial retry is already pending.";
        public static string GetInvalidLimitMessage() => "[SdkBootstrap] invalid daily limit: ";
        public static string GetInventoryEventName() => "inventory";
        public static string GetInventoryKey1() => "item_id";
        public static string GetInventoryKey2() => "price";
        public static string GetInventoryKey3() => "category";
        public static string GetInventoryKey4() => "count";
        public static string GetInventoryKey5() => "currency";
        public static string GetInventoryKey6() => "detail";
        public static string GetInventoryKey7() => "ad_platform";
        public static string GetInventoryKey8() => "device_id";
        public static string GetInventoryKey9() => "extra";
        public static string GetInventoryTypeKey() => "is_sdk";
        public static string GetInventoryTypeValue() => "1";
        public static string GetItemSendSeparator() => ": ";
        public static string GetItemSeparator() => ": ";
        public static string GetKeywordsKey() => "keywords";
        public static string GetLabelKey() => "label";
        public static string GetLabelSendSeparator() => ": ";
        public static string GetLabelSeparator() => ": ";
        public static string GetLabelText() => "rewarded";
        public static string GetLabelTextB() => "interstitial";
        public static string GetLevelEventFormat() => "level_{0}";
        public static string GetLevelEventName() => "ad_show_request";
        public static string GetLevelFormEventName() => "level_form";
        public static string GetLevelKey1() => "sid";
        public static string GetLevelKey2() => "userid";
        public static string GetLevelKey3() => "siteid";
        public static string GetLevelKey4() => "app_author";
        public static string GetLevelKey5() => "media";
        public static string GetLevelKey6() => "apps";
        public static string GetLevelKey7() => "ad_appid";
        public static string GetLevelKey8() => "device_id";
        public static string GetLevelKey9() => "deviceinfo";
        public static string GetLevelTypeKey() => "is_sdk";
        public static string GetLevelTypeValue() => "1";
        public static string GetLimitKey() => "inhouse_daily_limit";
        public static string GetListLogPrefix() => "[SdkManager] List: ";
        public static string GetListLogSeparator() => ", ";
        public static string GetListenerLogTail() => ".";
        public static string GetListenerText() => " listener removed.";
        public static string GetLoadEventA() => "first_load";
        public static string GetLoadEventB() => "reload";
        public static string GetLoadEventC() => "retry_load";
        public static string GetLoadEventD() => "reload_after_close";
        public static string GetLoadFailedEventText() => "load_failed";
        public static string GetLoadFailedLogFormat() => "Load failed: {0}, {1}, {2}, {3}";
        public static string GetLoadFailedLogText() => " failed to load: ";
        public static string GetLoadFailedMessage() => " load failed: ";
        public static string GetLoadFailedStage() => "load_failed";
        public static string GetLoadFailedText() => " load failed: ";
        public static string GetLoadLogFormat() => "Load: {0}, {1}, {2}, {3}";
        public static string GetLoadSkipLogHeadA() => "[AppOpenAdManager] ";
        public static string GetLoadSkipLogHeadB() => "[AppOpenAdManager] ";
        public static string GetLoadSkipLogHeadC() => "[AppOpenAdManager] ";
        public static string GetLoadSkipLogHeadD() => "[AppOpenAdManager] ";
        public static string GetLoadSkipLogTail() => ".";
        public static string GetLoadSkipLogTailA() => " is already loading, load skipped.";
        public static string GetLoadSkipLogTailB() => " is already loaded, load skipped.";
        public static string GetLoadSkipLogTailC() => " has no ad unit, load skipped.";
        public static string GetLoadSkipLogTailD() => " is showing, load skipped.";
        public static string GetLoadSkippedText() => " load skipped, already loading.";
        public static string GetLoadedCheckLogHead() => "[AppOpenAdManager] ";
        public static string GetLoadedCheckLogTail() => ".";
        public static string GetLoadedFormat() => "{0} loaded: {1}, bid {2}";
        public static string GetLoadedLogFormat() => "Loaded: {0}, {1}, {2}";
        public static string GetLoadedLogText() => " loaded: ";
        public static string GetLoadedMessage() => "[CodeControl] ARPU list loaded.";
        public static string GetLoadedText() => " loaded text: ";
        public static string GetLoadingMessage() => " loading ";
        public static string GetLogEndpointKey() => "log_report_url";
        public static string GetLogEventName() => "log";
        public static string GetLogPrefix() => "[AdSdk] ";
        public static string GetLogSetupEventName() => "log_setup";
        public static string GetLogSetupKey() => "log_setup_value";
        public static string GetLogSetupValue() => "1";
        public static string GetLogTag() => "AdSdk";
        public static string GetLogTagKey() => "is_sdk";
        public static string GetLogTagValue() => "1";
        public static string GetLogUrlKey() => "log_report_url";
        public static string GetLoginEventName() => "login";
        public static string GetLoginKey1() => "login_type";
        public static string GetLoginKey10() => "extra";
        public static string GetLoginKey2() => "http_referrer";
        public static string GetLoginKey3() => "country_code";
        public static string GetLoginKey4() => "http_x_requested_with";
        public static string GetLoginKey5() => "ad_platform";
        public static string GetLoginKey6() => "db_ads_txt";
        public static string GetLoginKey7() => "buid";
        public static string GetLoginKey8() => "advertising_id";
        public static string GetLoginKey9() => "placement";
        public static string GetLoginTypeKey() => "is_sdk";
        public static string GetLoginTypeValue() => "1";
        public static string GetLossLogFormat() => "Loss: {0}";
        public static string GetMediaMimeType() => "video/mp4";
        public static string GetMediationAutoInitField() => "meditation_autoinit";
        public static string GetMediationAutoInitFormat() => "Mediation auto init: {0}";
        public static string GetMediatorText() => "AdMob";
        public static string GetMenuEventName() => "menu";
        public static string GetMenuKey1() => "ad_platform";
        public static string GetMenuKey2() => "channelname";
        public static string GetMenuKey3() => "applicationid";
        public static string GetMenuKey4() => "country_code";
        public static string GetMenuKey5() => "system_language";
        public static string GetMenuKey6() => "app_channel";
        public static string GetMenuKey7() => "ad_appid";
        public static string GetMenuKey8() => "uid";
        public static string GetMenuKey9() => "extra";
        public static string GetMenuTypeKey() => "is_sdk";
        public static string GetMenuTypeValue() => "1";
        public static string GetMinKey() => "start_time";
        public static string GetMissingConfigError() => "[SdkManager] Missing config error.";
        public static string GetMustAfCallbackField() => "must_af_callback";
        public static string GetMustAfCallbackFormat() => "Must AF callback: {0}";
        public static string GetNetworkLabel() => "[RewardAdController] network ";
        public static string GetNetworkName() => "Kwai";
        public static string GetNoBidLogFormat() => "No bid: {0}, {1}";
        public static string GetNoCallbackRequiredLog() => "[SdkManager] No callback required.";
        public static string GetNoCallbackRequiredLogAlt() => "[SdkManager] No callback required.";
        public static string GetNoCountryLimitText() => "[AdSdk] No country limit, every country allowed.";
        public static string GetNoRemoteChannelsLog() => "[SdkManager] No remote channels.";
        public static string GetNotReadyMessage() => " not ready.";
        public static string GetNotReadyMessageB() => " elapsed.";
        public static string GetNotReadyMessageC() => " elapsed.";
        public static string GetNotReadyMessageD() => " elapsed.";
        public static string GetNotReadyMessageE() => " has no amount yet.";
        public static string GetNotReadyReason() => "not_ready";
        public static string GetNotReadyReasonB() => "not_connected";
        public static string GetNotReadyText() => " not ready.";
        public static string GetNullDictionaryMessage() => "[KeyMatchExtensions] Null dictionary.";
        public static string GetNumberFormat() => "{0}";
        public static string GetOfferEventName() => "offer";
        public static string GetOfferKey1() => "time";
        public static string GetOfferKey2() => "ad_platform";
        public static string GetOfferKey3() => "ad_source";
        public static string GetOfferKey4() => "ad_unit_name";
        public static string GetOfferKey5() => "ad_format";
        public static string GetOfferKey6() => "value";
        public static string GetOfferKey7() => "signature";
        public static string GetOfferKey8() => "placement";
        public static string GetOfferKey9() => "extra";
        public static string GetOfferTypeKey() => "is_sdk";
        public static string GetOfferTypeValue() => "1";
        public static string GetOpenOptions() => "";
        public static string GetOrderEventName() => "order";
        public static string GetOrderIdField() => "order_id";
        public static string GetOrderKey1() => "acc_id";
        public static string GetOrderKey2() => "country_code";
        public static string GetOrderKey3() => "transaction_id";
        public static string GetOrderKey4() => "transaction_timestamp";
        public static string GetOrderKey5() => "cash_revenue";
        public static string GetOrderKey6() => "currency_code";
        public static string GetOrderKey7() => "goods_code";
        public static string GetOrderKey8() => "goods_count";
        public static string GetOrderKey9() => "goods_price";
        public static string GetOrderTypeKey() => "is_sdk";
        public static string GetOrderTypeValue() => "1";
        public static string GetOverrideMimeType() => "video/mp4";
        public static string GetPairSendSeparator() => ": ";
        public static string GetPairSeparator() => ": ";
        public static string GetParamSeparator() => "=";
        public static string GetPatchMethod() => "PATCH";
        public static string GetPauseEventName() => "pause";
        public static string GetPauseKey1() => "session_id";
        public static string GetPauseKey2() => "reason";
        public static string GetPauseKey3() => "scene";
        public static string GetPauseKey4() => "duration";
        public static string GetPauseKey5() => "value";
        public static string GetPauseKey6() => "level";
        public static string GetPauseKey7() => "ad_platform";
        public static string GetPauseKey8() => "device_id";
        public static string GetPauseKey9() => "extra";
        public static string GetPauseLogHead() => "[AppOpenAdManager] ";
        public static string GetPauseLogTail() => ".";
        public static string GetPauseTypeKey() => "is_sdk";
        public static string GetPauseTypeValue() => "1";
        public static string GetPaymentCountryField() => "fallback_text_b";
        public static string GetPaymentDeviceIdField() => "payment_device_id_field";
        public static string GetPaymentLogPrefix() => "[SdkManager] Payment: ";
        public static string GetPaymentTypeField() => "payment_type";
        public static string GetPendingActionLog() => "[SdkManager] Pending action.";
        public static string GetPendingActionLogAlt() => "[SdkManager] Pending action.";
        public static string GetPermissionResultPrefix() => "[AdsBridge] Permission result: ";
        public static string GetPlacementName2() => "rewarded";
        public static string GetPlayScriptPrefix() => "player.load({url:'";
        public static string GetPlayScriptSuffix() => "',type:'video/mp4',alternate:false});";
        public static string GetPlayerEventName() => "player";
        public static string GetPlayerKey1() => "first_open_channel";
        public static string GetPlayerKey10() => "charg_day";
        public static string GetPlayerKey2() => "first_use_http_referrer";
        public static string GetPlayerKey3() => "first_use_http_x_requested_with";
        public static string GetPlayerKey4() => "first_open_os_language";
        public static string GetPlayerKey5() => "country_code";
        public static string GetPlayerKey6() => "first_use_web_site";
        public static string GetPlayerKey7() => "first_open_app";
        public static string GetPlayerKey8() => "config_interval_time";
        public static string GetPlayerKey9() => "format_of_displayed_ad";
        public static string GetPlayerStatsDetailKey() => "detail";
        public static string GetPlayerStatsEventName() => "player_stats";
        public static string GetPlayerStatsLevelKey() => "level";
        public static string GetPlayerStatsNameKey() => "name";
        public static string GetPlayerStatsValueKey() => "value";
        public static string GetPlayerTypeKey() => "is_sdk";
        public static string GetPlayerTypeValue() => "1";
        public static string GetPostMethod() => "POST";
        public static string GetPrepareLogHead() => "[AppOpenAdManager] ";
        public static string GetPrepareLogTail() => ".";
        public static string GetPreparedCheckLogHead() => "[AppOpenAdManager] ";
        public static string GetPreparedCheckLogTail() => ".";
        public static string GetPriceField() => "price_field";
        public static string GetPriceLogFormat() => "Price: {0}, {1}, {2}";
        public static string GetPrimaryFormat() => "{0} ({1}, {2})";
        public static string GetPrimaryUrl() => "https://policies.google.com/privacy";
        public static string GetProductIdField() => "product_id";
        public static string GetProfileEventName() => "profile";
        public static string GetProfileEventName1() => "profile_1";
        public static string GetProfileEventName2() => "profile_2";
        public static string GetProfileEventName3() => "profile_3";
        public static string GetProfileEventName4() => "profile_4";
        public static string GetProfileKey1() => "volume";
        public static string GetProfileKey10() => "campaign_media";
        public static string GetProfileKey2() => "start_time";
        public static string GetProfileKey3() => "end_time";
        public static string GetProfileKey4() => "sent";
        public static string GetProfileKey5() => "request_tag";
        public static string GetProfileKey6() => "adunit_id";
        public static string GetProfileKey7() => "af_revenue";
        public static string GetProfileKey8() => "precision_type";
        public static string GetProfileKey9() => "country_code";
        public static string GetProfileTypeKey() => "is_sdk";
        public static string GetProfileTypeValue() => "1";
        public static string GetProfileValue1() => "1";
        public static string GetProfileValue2() => "profile";
        public static string GetProfileValue3() => "appsflyer";
        public static string GetProfileValue5() => "1";
        public static string GetProfileValue6() => "USD";
        public static string GetProfileValue8() => "0";
        public static string GetProgressEventName() => "progress";
        public static string GetProgressKey1() => "live_id";
        public static string GetProgressKey10() => "placement_param";
        public static string GetProgressKey2() => "fail_url";
        public static string GetProgressKey3() => "op_url";
        public static string GetProgressKey4() => "clicked_interval";
        public static string GetProgressKey5() => "ad_id";
        public static string GetProgressKey6() => "try_count";
        public static string GetProgressKey7() => "placement";
        public static string GetProgressKey8() => "user_id";
        public static string GetProgressKey9() => "status_code";
        public static string GetProgressTypeKey() => "is_sdk";
        public static string GetProgressTypeValue() => "1";
        public static string GetPurchaseEventName() => "purchase";
        public static string GetPurchaseKey1() => "acc_id";
        public static string GetPurchaseKey2() => "app_applicationid";
        public static string GetPurchaseKey3() => "sid";
        public static string GetPurchaseKey4() => "app_author";
        public static string GetPurchaseKey5() => "media";
        public static string GetPurchaseKey6() => "apps";
        public static string GetPurchaseKey7() => "ad_platform";
        public static string GetPurchaseKey8() => "device_id";
        public static string GetPurchaseKey9() => "deviceinfo";
        public static string GetPurchaseTypeKey() => "is_sdk";
        public static string GetPurchaseTypeValue() => "1";
        public static string GetPutMethod() => "PUT";
        public static string GetQueuedChunkIndexKey() => "index";
        public static string GetRangeDeltaKey() => "seconds_source";
        public static string GetRangeEndKey() => "end";
        public static string GetRangeEventName() => "range_time";
        public static string GetRangeKey1() => "name";
        public static string GetRangeKey2() => "start_time";
        public static string GetRangeKey3() => "end_time";
        public static string GetRangeKey4() => "duration";
        public static string GetRangeKey5() => "type";
        public static string GetRangeNameKey() => "name";
        public static string GetRangeSpanKey() => "span";
        public static string GetRangeStartKey() => "start";
        public static string GetRangeTypeKey() => "is_sdk";
        public static string GetRangeTypeValue() => "1";
        public static string GetReadyCheckLogHead() => "[AppOpenAdManager] ";
        public static string GetReadyCheckLogTail() => ".";
        public static string GetReadyFormat() => "{0} ready: {1}";
        public static string GetReferenceName() => "kwai_rewarded";
        public static string GetReferenceText() => "session_tracker";
        public static string GetRegionKey() => "region";
        public static string GetRegisterAgainLogPrefix() => "[SdkManager] Register again: ";
        public static string GetRegisterLogPrefix() => "[SdkManager] Register: ";
        public static string GetRegisterMessage() => " won the auction, listener set.";
        public static string GetRegisterText() => " won the auction, listener set.";
        public static string GetRegistrationEventName() => "registration";
        public static string GetRegistrationKey() => "registration_value";
        public static string GetRegistrationValue() => "1";
        public static string GetRelationHeader() => "[relation] ";
        public static string GetRelationSendSeparator() => ": ";
        public static string GetRelationSeparator() => ": ";
        public static string GetRemoteChannelsErrorFormat() => "Remote channels error: {0}";
        public static string GetRemoteChannelsLogFormat() => "Remote channels: {0}";
        public static string GetReportErrorFormat() => "Report error: {0}";
        public static string GetRequestFailedMessage() => "request failed";
        public static string GetResultLogFormat() => "[HttpRequestTool] done: success {0}, {1} bytes";
        public static string GetRevenueEventName() => "revenue";
        public static string GetRevenueKey1() => "country_code";
        public static string GetRevenueKey2() => "ad_source";
        public static string GetRevenueKey3() => "ad_platform";
        public static string GetRevenueKey4() => "currency";
        public static string GetRevenueKey5() => "ad_value_micros";
        public static string GetRevenueKey6() => "ad_unit_id";
        public static string GetRevenueKey7() => "ad_unit_name";
        public static string GetRevenueKey8() => "ad_type";
        public static string GetRevenueLogText() => " paid revenue: ";
        public static string GetRevenuePaidText() => " revenue paid: ";
        public static string GetRevenueTypeKey() => "is_sdk";
        public static string GetRevenueTypeValue() => "1";
        public static string GetRewardCountFormat() => "Reward count: {0}";
        public static string GetRewardEventName() => "ad_revenue";
        public static string GetRewardLogHead() => "[AppOpenAdManager] ";
        public static string GetRewardLogTail() => ".";
        public static string GetRewardMessage() => " reward message.";
        public static string GetRewardPoolFullText() => "[AdSdk] The rewarded cache is full, load skipped.";
        public static string GetRewardPriceFormat() => "[AdSdk] rewarded {0} bid {1}";
        public static string GetRewardReloadFormat() => "Reward reload: {0}, {1}, {2}, {3}";
        public static string GetRewardRetryPendingText() => "[AdSdk] A rewarded retry is already pending.";
        public static string GetRoundEventName() => "round";
        public static string GetRoundIndexKey() => "index";
        public static string GetRoundNameKey() => "name";
        public static string GetRoundResultKey() => "result";
        public static string GetRoundValueKey() => "value";
        public static string GetSafeInvokeErrorPrefix() => "[SdkManager] Safe invoke error: ";
        public static string GetSafeInvokeErrorSeparator() => ", ";
        public static string GetScoreEventName() => "score";
        public static string GetScoreKey1() => "acc_id";
        public static string GetScoreKey10() => "extra";
        public static string GetScoreKey2() => "active_channel";
        public static string GetScoreKey3() => "user_first_date";
        public static string GetScoreKey4() => "value";
        public static string GetScoreKey5() => "country_code";
        public static string GetScoreKey6() => "store_code";
        public static string GetScoreKey7() => "login_type";
        public static string GetScoreKey8() => "goods_count";
        public static string GetScoreKey9() => "goods_price";
        public static string GetScoreTypeKey() => "is_sdk";
        public static string GetScoreTypeValue() => "1";
        public static string GetScriptPrefixA() => "player.onEvent('";
        public static string GetScriptPrefixB() => "document.title='";
        public static string GetScriptPrefixC() => "console.log('";
        public static string GetScriptSuffixA() => "');";
        public static string GetScriptSuffixB() => "';";
        public static string GetScriptSuffixC() => "');";
        public static string GetSdkLabel() => "1.0.0";
        public static string GetSdkVersionText() => "1.0.0";
        public static string GetSeasonEventName() => "ad_load_request";
        public static string GetSecondValue() => "bigo";
        public static string GetSecondaryFormat() => "arpu={0} country={1} network={2}";
        public static string GetSecondaryUrl() => "https://play.google.com/store/apps";
        public static string GetSentinelTextA() => "0s";
        public static string GetSentinelTextB() => "0%";
        public static string GetSentinelTextC() => "0";
        public static string GetSentinelTextD() => "0x0";
        public static string GetSeparator() => ": ";
        public static string GetSessionFailureWarning() => "[SdkManager] The session request failed, retrying later.";
        public static string GetSessionKey() => "session";
        public static string GetSessionMessage() => "[SdkBootstrap] Starting the session.";
        public static string GetSessionRefreshName() => "query";
        public static string GetSessionResetName() => "bizconfig";
        public static string GetSettingsEventName() => "ad_show_failed";
        public static string GetSettingsLogPrefix() => "[SdkManager] Settings: ";
        public static string GetSettingsLogSeparator() => ", ";
        public static string GetSettingsReloadName() => "query";
        public static string GetSetupLogHead() => "[AppOpenAdManager] ";
        public static string GetSetupLogTail() => ".";
        public static string GetSeventhValue() => "vosaco";
        public static string GetShortEventName() => "short";
        public static string GetShowCountFormat() => "Show count: {0}";
        public static string GetShowErrorLogFormat() => "Show error: {0}";
        public static string GetShowMissEventA() => "not_ready";
        public static string GetShowMissEventB() => "queued";
        public static string GetShowMissEventC() => "deferred";
        public static string GetShowMissEventD() => "requested";
        public static string GetShowMissLogHeadA() => "[AppOpenAdManager] ";
        public static string GetShowMissLogHeadB() => "[AppOpenAdManager] ";
        public static string GetShowMissLogHeadC() => "[AppOpenAdManager] ";
        public static string GetShowMissLogHeadD() => "[AppOpenAdManager] ";
        public static string GetShowMissLogTail() => ".";
        public static string GetShowMissLogTailA() => " is not ready, nothing shown.";
        public static string GetShowMissLogTailB() => " is not loaded, nothing shown.";
        public static string GetShowMissLogTailC() => " is already showing.";
        public static string GetShowMissLogTailD() => " has expired, nothing shown.";
        public static string GetShowReadyLogHeadA() => "[AppOpenAdManager] ";
        public static string GetShowReadyLogHeadB() => "[AppOpenAdManager] Queue ad show: ";
        public static string GetShowReadyLogHeadC() => "[AppOpenAdManager] Defer ad show: ";
        public static string GetShowReadyLogHeadD() => "[AppOpenAdManager] Request ad show: ";
        public static string GetShowReadyLogTail() => ".";
        public static string GetShowReadyLogTailA() => " show ad when ready.";
        public static string GetShowReadyLogTailB() => " queue ad show.";
        public static string GetShowReadyLogTailC() => " defer ad show.";
        public static string GetShowReadyLogTailD() => " request ad show.";
        public static string GetShowedMessage() => " showed message.";
        public static string GetShowingMessage() => " showing message.";
        public static string GetShowingText() => " showing text.";
        public static string GetShownKey() => "shown";
        public static string GetSixthValue() => "self";
        public static string GetSocialEventName() => "social";
        public static string GetSocialKey1() => "user_id";
        public static string GetSocialKey2() => "action";
        public static string GetSocialKey3() => "channel";
        public static string GetSocialKey4() => "result";
        public static string GetSocialTypeKey() => "is_sdk";
        public static string GetSocialTypeValue() => "1";
        public static string GetSourceKey() => "is_sdk";
        public static string GetSourceName() => "Vosaco";
        public static string GetSourceTypeField() => "networkNameStr";
        public static string GetSpanEventName() => "span_time";
        public static string GetSpanKey1() => "name";
        public static string GetSpanKey2() => "start_time";
        public static string GetSpanKey3() => "end_time";
        public static string GetSpanKey4() => "duration";
        public static string GetSpanKey5() => "type";
        public static string GetSpanTypeKey() => "is_sdk";
        public static string GetSpanTypeValue() => "1";
        public static string GetStartEventName() => "start";
        public static string GetStartKey() => "is_sdk";
        public static string GetStartUrl() => "http://localhost:8931/files/player.html";
        public static string GetStartValue() => "1";
        public static string GetStartValueKey() => "start_time";
        public static string GetStateLogHead() => "[AppOpenAdManager] State log head: ";
        public static string GetStateLogTail() => ".";
        public static string GetStatusLogFormat() => "[HttpRequestTool] result {0}: {1}";
        public static string GetStoreEventName() => "store";
        public static string GetStoreKey1() => "acc_id";
        public static string GetStoreKey2() => "app_author";
        public static string GetStoreKey3() => "app_applicationid";
        public static string GetStoreKey4() => "media";
        public static string GetStoreKey5() => "deviceinfo";
        public static string GetStoreKey6() => "sid";
        public static string GetStoreKey7() => "ad_appid";
        public static string GetStoreKey8() => "device_id";
        public static string GetStoreKey9() => "apps";
        public static string GetStoreTypeKey() => "is_sdk";
        public static string GetStoreTypeValue() => "1";
        public static string GetString989() => "stage_change_{0}";
        public static string GetStringConfigLogPrefix() => "[SdkManager] String config: ";
        public static string GetStringConfigLogSeparator() => ", ";
        public static string GetTertiaryUrl() => "https://support.google.com/googleplay";
        public static string GetTestModeKeyA() => "test_mode";
        public static string GetTestModeKeyB() => "test_mode";
        public static string GetTestModeKeyC() => "test_mode";
        public static string GetTestModeValueA() => "1";
        public static string GetTestModeValueB() => "1";
        public static string GetTestModeValueC() => "1";
        public static string GetThirdValue() => "kwai";
        public static string GetTimerMessage() => "[CodeControl] Timer message.";
        public static string GetTimingEventName() => "timing";
        public static string GetTimingKey1() => "impression_id";
        public static string GetTimingKey2() => "active_channel";
        public static string GetTimingKey3() => "user_first_date";
        public static string GetTimingKey4() => "ad_platform";
        public static string GetTimingKey5() => "ad_source";
        public static string GetTimingKey6() => "ad_format";
        public static string GetTimingKey7() => "ad_unit_name";
        public static string GetTimingTypeKey() => "is_sdk";
        public static string GetTimingTypeValue() => "1";
        public static string GetTitle() => "Video";
        public static string GetTokenField() => "token";
        public static string GetToolObjectName() => "HttpRequestTool";
        public static string GetTotalCountFormat() => "Total count: {0}, {1}";
        public static string GetTrackedSessionMessage() => "[SdkBootstrap] Starting a tracked session.";
        public static string GetTrackingField() => "media_source";
        public static string GetUnregisterMessage() => " lost the auction, listener removed.";
        public static string GetUnsupportedVersionMessage() => " unsupported version.";
        public static string GetUrlKey() => "inhouse_url";
        public static string GetUrlOverrideKey() => "url_value";
        public static string GetUrlPrefix() => "http://localhost:8931";
        public static string GetUsageFormat1() => "Daily usage count: {0}";
        public static string GetUsageFormat2() => "Usage count after increment: {0}";
        public static string GetUsageFormat3() => "Remaining uses today: {0}";
        public static string GetUsageFormat4() => "Usage limit reached at {0}";
        public static string GetUsageFormat5() => "Usage counter reset, count: {0}";
        public static string GetUserKey() => "user";
        public static string GetValueKey() => "value";
        public static string GetVerifyDeviceIdField() => "verify_device_id_field";
        public static string GetVerifyLogPrefix() => "[SdkManager] Verify: ";
        public static string GetVersionText() => "1.0.0";
        public static string GetVideoEndMessage() => " video end.";
        public static string GetVideoErrorMessage() => " video error.";
        public static string GetVideoEventName() => "ad_click";
        public static string GetVideoMimeType() => "video/mp4";
        public static string GetVideoStartMessage() => " video start.";
        public static string GetVideoUnitKey1() => "videoID_1";
        public static string GetVideoUnitKey2() => "videoID_2";
        public static string GetVideoUnitKeyA() => "videoID";
        public static string GetVideoUnitKeyB() => "videoID";
        public static string GetVideoUnitKeyC() => "videoID";
        public static string GetVolumeEventName() => "volume_time";
        public static string GetVolumeKey1() => "volume";
        public static string GetVolumeKey2() => "total_time";
        public static string GetVolumeKey3() => "void_time";
        public static string GetVolumeKey4() => "duration";
        public static string GetVolumeKey5() => "type";
        public static string GetVolumeTypeKey() => "is_sdk";
        public static string GetVolumeTypeValue() => "1";
        public static string GetWinLogFormat() => "Win: {0}";
        public static string Gj1MfqEj() => "interstitial";
        public static string GvYPXlWX() => " ";
        public static string H0PtWYYX() => "App open winner {0}: unit {1}, network {2}, price {3}";
        public static string H0xvjwqa() => "campaign_id";
        public static string H4Ss7XQY() => "empty response";
        public static string HDnaMhry() => "1";
        public static string HQE8VMuJ() => "bizconfig";
        public static string HhMEvUwH() => " won the auction, listener set.";
        public static string HidingText() => "[MaxBannerAdapter] hiding banner ";
        public static string HlL_nEXs() => "Config request retry #{0}";
        public static string HlgLrJsz() => "Hlg lr jsz: {0}, {1}, {2}, {3}";
        public static string HmQcsPn2() => " reward granted.";
        public static string HrbyEVJS() => "[AppOpenAdController] Checking whether the app open ad is ready.";
        public static string HssCd57P() => "[SDKADCOMPONENT] Subscribe interstitial show events.";
        public static string HwpzqK4T() => "[PrisaZaADCOMPONENT] No op handler: ";
        public static string I52QwNY7() => "[Request] reply: ";
        public static string I5DUZFaW() => " handle ad display failed: ";
        public static string I9CBlU8B() => "type";
        public static string I9JXXRRQ() => "[SdkManager] Cancel retry and reload.";
        public static string IM50qvkR() => "00000000";
        public static string ISWUFjqo() => "[SdkManager] Parsing the config list.";
        public static string IdfaKey() => "idfa";
        public static string IdfaLogPrefix() => "[AdsBridge] IDFA: ";
        public static string IdfvKey() => "idfv";
        public static string IdfvLogPrefix() => "[AdsBridge] IDFV: ";
        public static string ImPh5t8j() => " try show ad fallback.";
        public static string ImpressionText() => "[MaxBannerAdapter] Banner impression recorded.";
        public static string InfoSeparatorText() => ", ";
        public static string InitAlreadyStarted() => "[AdsBridge] Init already started.";
        public static string InitCampaignKey() => "campaign_id";
        public static string InitCountryKey() => "fallback_text_b";
        public static string InitEndpoint() => "device_report";
        public static string InitHeaderSeparator() => ", ";
        public static string InitIdfaKey() => "idfa";
        public static string InitIdfvKey() => "idfv";
        public static string InitNetworkPrefix() => "[RewardedAdController] network ";
        public static string InitRequestLogPrefix() => "[AdsBridge] Init request: ";
        public static string InitRequestLogSuffix() => ".";
        public static string InitRequestName() => "query";
        public static string InitTrackingKey() => "tracking_id";
        public static string InitUserIdKey() => "user_id";
        public static string InitVersionKey() => "version";
        public static string InitializeLogText() => "[RewardedAdController2] Initializing.";
        public static string InitializedText() => "[MaxBannerAdapter] Initialized.";
        public static string InitializingMessage() => "[InterstitialAdController] Initializing.";
        public static string InsecureUrlMessage() => "[SdkManager] Insecure URL.";
        public static string InterstitialAuctionType() => "banner";
        public static string InterstitialBidFormat() => "Interstitial bid: {0}, {1}, {2}";
        public static string InterstitialCountFormat() => "Interstitial count: {0}";
        public static string InterstitialExtrasPrefix() => "[BdYBSHbx3W] Interstitial extras: ";
        public static string InterstitialListType() => "interstitial";
        public static string InterstitialType() => "interstitial";
        public static string InterstitialWinnerFormat() => "Interstitial winner: {0}, {1}";
        public static string InvalidResponseError() => "[SdkManager] Invalid response error: ";
        public static string InvalidResponseParamKey() => "json";
        public static string InvalidResponsePrefix() => "[SdkManager] Invalid response: ";
        public static string InvalidUrlLog() => "[SdkManager] Invalid URL.";
        public static string InventoryCacheQuery() => "bizconfig";
        public static string IoRKAlnK() => "[SdkManager] Send signed request.";
        public static string IqOdOCZF() => "revenue";
        public static string ItemIdKey() => "item_id";
        public static string ItemListRequestName() => "bizconfig";
        public static string ItemsCacheKey() => "bizconfig";
        public static string IvIEuwcm() => "Choosing banner ad among {0} loaded";
        public static string IvwMBcIR() => "index.html";
        public static string IyHJZioU() => "[ERRORCODE]";
        public static string J4WSXfjy() => "request failed";
        public static string J78ICQgf() => "[06_KwaiAdPlatform] Open.";
        public static string JEEz0DNh() => "reward_not_ready";
        public static string JLw5KiNl() => "App open auction result: ";
        public static string JMGqjS1X() => "value";
        public static string JParGEMB() => "key must not be empty";
        public static string JPfs2But() => "stored_id";
        public static string JduO96JA() => "AdComponent";
        public static string JeNQfloa() => "[SdkManager] config ";
        public static string JenhLStf() => " handle ad load failed: ";
        public static string JoE3t5wB() => "&rewarded=";
        public static string JqGRE5RK() => "networkNameStr";
        public static string Js5jqEpG() => "resume";
        public static string Jv42wtct() => "&secretKey=";
        public static string Jw0sFT2b() => " apply config JSON: ";
        public static string JyMlR0tM() => "[SdkManager] Parse remote config: ";
        public static string K1njDks7() => "[EventBus] Cannot subscribe a null handler.";
        public static string K2yi0FoW() => "0";
        public static string K3ijZew_() => " video started.";
        public static string K9pQ9593() => "network_config";
        public static string KCaHwi4z() => "threshold";
        public static string KLlH8PNR() => "[SdkManager] Parse config JSON: ";
        public static string K_b0yGds() => "On show failed: {0}, {1}, {2}";
        public static string KasGaOZ1() => "bizconfig";
        public static string KeptFileSuffix() => ".json";
        public static string KeyLogLabel() => ", key: ";
        public static string KeySeparator() => ":";
        public static string KhCtOx_o() => "[RewardedAdController5] Initialize ad with negative delay.";
        public static string KmWch0Ns() => "";
        public static string KyQldlCn() => " ky qldl cn.";
        public static string L0wjT5e0() => "[MaxRewardedAd] Can show ad: ";
        public static string L7a8Psac() => "log_report_url";
        public static string LE_YWnoR() => " initializing.";
        public static string LGGnTxio() => "[SdkManager] Config.";
        public static string LIHs9YBm() => "[SdkManager] Invoke cached: ";
        public static string LL7zBR88() => "MediaFiles/MediaFile";
        public static string LMHyCdSP() => " try show ad.";
        public static string LRO130_N() => "Set quota: {0}, {1}";
        public static string LYD7oOZM() => "[\\t\n\\r\\f\\0]";
        public static string LabelAfrikaans() => "af";
        public static string LabelArabic() => "ar";
        public static string LabelAttributeName() => "width";
        public static string LabelBasque() => "eu";
        public static string LabelBelarusian() => "be";
        public static string LabelBulgarian() => "bg";
        public static string LabelCatalan() => "ca";
        public static string LabelChinese() => "zh";
        public static string LabelCzech() => "cs";
        public static string LabelDanish() => "da";
        public static string LabelDefault() => "en";
        public static string LabelDutch() => "nl";
        public static string LabelEstonian() => "et";
        public static string LabelFaroese() => "fo";
        public static string LabelFinnish() => "fi";
        public static string LabelFrench() => "fr";
        public static string LabelGerman() => "de";
        public static string LabelGreek() => "el";
        public static string LabelHebrew() => "he";
        public static string LabelHungarian() => "hu";
        public static string LabelIcelandic() => "is";
        public static string LabelIndonesian() => "id";
        public static string LabelItalian() => "it";
        public static string LabelJapanese() => "ja";
        public static string LabelKorean() => "ko";
        public static string LabelLatvian() => "lv";
        public static string LabelLithuanian() => "lt";
        public static string LabelLogLabel() => ", label: ";
        public static string LabelNorwegian() => "no";
        public static string LabelPolish() => "pl";
        public static string LabelPortuguese() => "pt";
        public static string LabelRomanian() => "ro";
        public static string LabelRussian() => "ru";
        public static string LabelSerboCroatian() => "sh";
        public static string LabelSlovak() => "sk";
        public static string LabelSlovenian() => "sl";
        public static string LabelSpanish() => "es";
        public static string LabelSwedish() => "sv";
        public static string LabelThai() => "th";
        public static string LabelTurkish() => "tr";
        public static string LabelUkrainian() => "uk";
        public static string LabelVietnamese() => "vi";
        public static string LatestVersionLogPrefix() => "[AdPlaybackController] Latest version: ";
        public static string LbeVWKwx() => "interstitial";
        public static string LdiXsB81() => "Interstitial candidate {0}: unit {1}, network {2}, price {3}";
        public static string ListField() => "list_value";
        public static string ListFoundFormat() => "List found: {0}";
        public static string ListKeyValue() => "network_config";
        public static string ListLogPrefix() => "[SdkManager] list ";
        public static string ListLogSeparator() => ", ";
        public static string ListMissingMessage() => "[SdkManager] List missing.";
        public static string ListVariablePrefix() => "[SdkManager] List variable: ";
        public static string ListVariableSeparator() => ", ";
        public static string Lj1mAh5Z() => "[SdkManager] Device status.";
        public static string Ln5kvoj6() => " request new ad.";
        public static string LoadExtra() => "";
        public static string LoadFailedFormat() => "Load failed: {0}, {1}, {2}";
        public static string LoadFailedLogFormat() => "Load failed: {0}, {1}, {2}";
        public static string LoadFailedPrefixText() => "[MaxBannerAdapter] load failed: ";
        public static string LoadStartedText() => "[MaxBannerAdapter] Banner load started.";
        public static string LoadTimeText() => "[MaxBannerAdapter] Banner load time recorded.";
        public static string LoadedFormat() => "{0} loaded: {1}, bid {2}";
        public static string LoadedLogFormat() => "{0} loaded: {1}, bid {2}";
        public static string LoadedPrefixText() => "[MaxBannerAdapter] loaded: ";
        public static string LoadingUnitSeparator() => ", ";
        public static string LocalBundleReceived() => "[AdsBridge] Local bundle received: ";
        public static string LocalCacheCountFormat() => "Local cache count: {0}";
        public static string LocalDictSeparator() => ", ";
        public static string LocalJsonSeparator() => ", ";
        public static string LocalVariablePrefix() => "[AdsBridge] Local variable: ";
        public static string LocaleChannelRequestName() => "bizconfig";
        public static string LoginCountryField() => "fallback_text_b";
        public static string LoginEndpointValue() => "withdraw_config";
        public static string LoginPackageKey() => "fallback_text_b";
        public static string LoginPathValue() => "withdraw_orders";
        public static string LoginRequestLog() => "[SdkManager] Login request: ";
        public static string LossNoticeMessage() => "[RewardedAdController] Lost the auction.";
        public static string LvpLwyo5() => "[ADSERVINGID]";
        public static string M5udQbPt() => "sdk_app_id";
        public static string MB9qJtxB() => "tracking_id";
        public static string MED2fL1w() => "[Tracker] event posted";
        public static string MIjTfaBD() => "[SDKADCOMPONENT] Pick best rewarded ad: ";
        public static string MJGVuUg8() => "[SdkManager] Complete init.";
        public static string MK1WSRya() => "sequence";
        public static string MQMKExUG() => "end_value";
        public static string MQptLGLs() => "[AdsBridge] Show ads.";
        public static string MQvLBgj0() => "[SdkManager] Revenue threshold applied.";
        public static string MRfiOI0E() => "tracking_id";
        public static string MXSPHrcl() => "[GameSDK] sync reply: success {0}, {1}, code {2}";
        public static string MZAWTlnA() => "F2";
        public static string ManifestParseErrorPrefix() => "[AdPlaybackController] Manifest parse error: ";
        public static string ManifestParseFailedEvent() => "manifest_parse_failed";
        public static string ManifestReceivedEvent() => "manifest_received";
        public static string ManifestResultFormat() => "Manifest result: {0}, {1}, {2}";
        public static string ManifestVersionLogPrefix() => "[AdPlaybackController] Manifest version: ";
        public static string MarkerPattern() => "[*~\\[\\]\n\\t\\b\\r-]+";
        public static string MarkerReplacement() => " ";
        public static string MissingAdUnitText() => "[MaxBannerAdapter] No banner ad unit id is configured.";
        public static string MissingConfigFormat() => "Missing config: {0}";
        public static string MissingConfigLog() => "[SdkManager] Missing config.";
        public static string MissingCredentialsMessage() => "[SdkManager] Missing credentials.";
        public static string MissingDataPrefix() => "[SdkManager] Missing data: ";
        public static string MissingMessageError() => "[SdkManager] Missing message error: ";
        public static string ModeAttributeName() => "type";
        public static string ModeLogLabel() => ", mode: ";
        public static string MqcTDC6X() => "must_af_callback";
        public static string Mvqwy2om() => "[SDKADCOMPONENT] Subscribe rewarded show events.";
        public static string N8vuyPbW() => "arpu";
        public static string NAhmY43q() => "bizconfig";
        public static string NCwZg81g() => "[06_KwaiAdPlatform] On show.";
        public static string NLH_scou() => "tracking_id";
        public static string NMxBWqKG() => "1";
        public static string NUG1uPiG() => "[Tracker] open reply {0}: {1}";
        public static string NV_qYgRq() => "Select best rewarded ad: {0}";
        public static string NWOvlHKQ() => "[SdkManager] Invoke parameter or fallback: ";
        public static string NaQvBpNK() => "[GameSDK] Log session URL: ";
        public static string NameLogLabel() => "name: ";
        public static string NativeAuctionType() => "interstitial";
        public static string NativeBidFormat() => "Native bid: {0}, {1}, {2}, {3}";
        public static string NativeCountFormat() => "Native count: {0}";
        public static string NativeExtrasPrefix() => "[BdYBSHbx3W] Native extras: ";
        public static string NativeExtrasSuffix() => ".";
        public static string NativeFirstBidFormat() => "Native first bid: {0}, {1}, {2}";
        public static string NativeNoAdsLabel() => "native_no_ads";
        public static string NativeNoAdsValue() => "0";
        public static string NativeNotReadyError() => "[BdYBSHbx3W] Native not ready error.";
        public static string NativeNotReadyLabel() => "native_not_ready";
        public static string NativeNotReadyValue() => "0";
        public static string NativeRequestLabel() => "native_request";
        public static string NativeRequestValue() => "1";
        public static string NativeShowingMessage() => "[BdYBSHbx3W] Native showing.";
        public static string NativeWinnerFormat() => "Native winner: {0}";
        public static string Nel8tchI() => "obj";
        public static string NetworkNameKey() => "networkNameStr";
        public static string NetworkNameText() => "AppLovin";
        public static string NkIzMSxO() => " handle ad clicked.";
        public static string NoBannersLabel() => "banner_no_fill";
        public static string NoBannersPlacement() => "banner";
        public static string NoBannersValue() => "0";
        public static string NoBannersWarning() => "[BdYBSHbx3W] No banners warning.";
        public static string NoCallbackRequiredMessage() => "[SdkManager] No AppsFlyer callback required, continuing.";
        public static string NoChannelsLog() => "[AdsBridge] No channels.";
        public static string NoNativeAdsWarning() => "[BdYBSHbx3W] No native ads warning.";
        public static string NoRewardedAdsWarning() => "[BdYBSHbx3W] No rewarded ads warning: ";
        public static string NormalizedEntryArrow() => " -> ";
        public static string NormalizedEntryLog() => "[SdkManager] Normalized entry: ";
        public static string NotCreatedMessage() => "[InterstitialAdController] Not created.";
        public static string NotInitializedSuffix() => ".";
        public static string NotIosError() => "[BdYBSHbx3W] Tracking authorization is asked only on iOS.";
        public static string NotReadyLogText() => "[RewardedAdController2] Not ready.";
        public static string NotReadyMessage() => "[RewardedAdController] The rewarded ad is not ready.";
        public static string Ns4pQxLe() => "On load failed: {0}, {1}, {2}";
        public static string NullDataPrefix() => "[SdkManager] Null data: ";
        public static string NullMessageError() => "[SdkManager] Null message error: ";
        public static string O39oMd6c() => "AdComponent";
        public static string O3rN1ams() => "sequence";
        public static string O6xOhqjS() => "[PrisaZaADCOMPONENT] No op handler: ";
        public static string OCz6uept() => "AppLovin";
        public static string OHVArobA() => "[CACHEBUSTING]";
        public static string OKkk8kBp() => " invoke parameter or fallback: ";
        public static string ONUHqyvd() => "2";
        public static string OSnFa28I() => "threshold";
        public static string OV9ZRZ4a() => "No rewarded ad is ready to show";
        public static string Oaf1OVKu() => "[SDKADCOMPONENT] Show rewarded with callbacks.";
        public static string OcvH7qr_() => " try show ad or fallback.";
        public static string Og_zGBKn() => "bizconfig";
        public static string OiFZ7iaK() => "1";
        public static string OjFDSfqm() => "daily_usage.json";
        public static string OkDecsVj() => "[SdkManager] The request was refused.";
        public static string OpenLinkLogPrefix() => "[AdPlaybackController] Open link: ";
        public static string OptionalEntriesKey() => "mute";
        public static string OptionalEntryLogPrefix() => "[AdPlaybackController] Optional entry: ";
        public static string OqdbVXPY() => "[RewardedAdController5] ";
        public static string OrderIdKey() => "order_id";
        public static string OrzfAQaE() => "[AdsBridge] init result: success {0}, {1}";
        public static string OsNameSeparator() => " / ";
        public static string Owi_eMPM() => "";
        public static string OybYwSXO() => "[SdkManager] Apply config response: ";
        public static string P3ZtlO5x() => "type";
        public static string P9uiEADT() => "no_ad_ready";
        public static string PC6DDykx() => "price";
        public static string PCTyGGJl() => "limit must be -1 or more";
        public static string PN0utpqH() => "[SdkManager] Apply config response.";
        public static string PYBa817k() => "Apply config response: {0}";
        public static string PackageKey() => "fallback_text_b";
        public static string PayloadLog() => "[SdkManager] encrypted body: ";
        public static string PaymentCountryKey() => "fallback_text_b";
        public static string PaymentEndpointValue() => "withdraw_create";
        public static string PaymentFieldAKey() => "field_a";
        public static string PaymentFieldBKey() => "field_b";
        public static string PaymentFieldCKey() => "field_c";
        public static string PaymentFieldDKey() => "field_d";
        public static string PaymentItemKey() => "item_id";
        public static string PaymentLogPrefix() => "[AdsBridge] Payment: ";
        public static string PaymentPayloadPrefix() => "[SdkManager] Payment payload: ";
        public static string PaymentRequestLogPrefix() => "[SdkManager] Payment request: ";
        public static string PaymentTypeField() => "payment_type";
        public static string PaymentTypeKey() => "payment_type";
        public static string PaymentUserIdKey() => "initialize_stored_id";
        public static string Pdm2U04m() => "[SdkManager] Parse remote config.";
        public static string PendingCallbackMessage() => "[SdkManager] Waiting for the AppsFlyer callback.";
        public static string PendingEntriesKey() => "start";
        public static string PendingEntryLogPrefix() => "[AdPlaybackController] pending entry: ";
        public static string PendingPageLogPrefix() => "[AdPlaybackController] pending page: ";
        public static string PendingReadyLog() => "[AdsBridge] Pending ready.";
        public static string PfKOvJEw() => "product_id";
        public static string PhoneNumberKey() => "phone_number";
        public static string PkTKl88L() => "empty response";
        public static string PlainRequestType() => "bizconfig";
        public static string PlhWrhly() => "version";
        public static string PollCacheKey() => "bizconfig";
        public static string Ppwhh7wJ() => "load_failed";
        public static string PriceField() => "price";
        public static string PriceFormat() => "[Interstitial] bid {0} for {1}";
        public static string PriceKey() => "price";
        public static string PriceLogFormat() => "[Rewarded] bid {0} for {1}";
        public static string PriceParseFailedMessage() => "[RewardedAdController] The bid price could not be read.";
        public static string PricingText() => "[MaxBannerAdapter] Banner priced.";
        public static string PrimaryCodeFallback() => "0";
        public static string PrimaryCodePlaceholder() => "[ERRORCODE]";
        public static string ProductIdField() => "product_id";
        public static string ProductListQuery() => "bizconfig";
        public static string ProgressFormat() => "{0}";
        public static string ProgressPlaceholder() => "[CONTENTPLAYHEAD]";
        public static string ProviderName() => "Bigo";
        public static string Put1dUHj() => "app_open";
        public static string Pw0_Hhkl() => "banner";
        public static string PwvtxjOZ() => " request authorization.";
        public static string Q5JLBAdG() => "[AdsBridge] remaining today: {0}";
        public static string Q899UJZJ() => "[SdkManager] On response: ";
        public static string Q9NBMpaN() => "[RewardedAdController5] Initialize ad with delay.";
        public static string QDe0LcSh() => "Parse config JSON: {0}";
        public static string QF1QqDrK() => " handle ad loaded: ";
        public static string QICFvDv9() => "bizconfig";
        public static string QKQkCmFQ() => "[SdkManager] Retrying the request.";
        public static string Qhd45dzj() => "idfv";
        public static string QjTNDrAo() => "[SDKADCOMPONENT] Pick app open ad: ";
        public static string Qk0X7sWJ() => "2";
        public static string Qm6Jg4DL() => "no_ad_loaded";
        public static string QmMW4J8l() => ".";
        public static string QtGjemK3() => "\n[interstitial]\n";
        public static string Qw13L8xB() => "No rewarded ad is ready to show";
        public static string QwIXv1ne() => "[GameSDK] Try start sync now.";
        public static string QxZSPhjo() => "Select best app open ad: {0}";
        public static string Qzu1OVB4() => "show_failed";
        public static string R3jObOob() => "[SdkManager] revenue threshold reply: ";
        public static string R8lANk5D() => "[AdsBridge] Initialize ads.";
        public static string RSCrAwYH() => "^[0-9a-f]{32}$";
        public static string R_ePZeNU() => "[MaxRewardedAd] Request show final: ";
        public static string ReadyCallbackMessage() => "[SdkManager] Try resolve ready.";
        public static string ReadyStateFormat() => "Rewarded ad ready: {0}";
        public static string ReceiptKey() => "receipt";
        public static string RecordIdFallback() => "";
        public static string RecordIdPlaceholder() => "[ADSERVINGID]";
        public static string ReferenceName() => "rewarded";
        public static string ReferenceText() => "max_banner";
        public static string RefreshCacheKey() => "bizconfig";
        public static string RefreshingText() => "[MaxBannerAdapter] refreshing banner ";
        public static string RegisterIdField() => "initialize_stored_id";
        public static string RegisterRequestLog() => "[SdkManager] Register request: ";
        public static string RegistrationLogPrefix() => "[AdsBridge] Registration: ";
        public static string RegistrationPackageKey() => "fallback_text_b";
        public static string RegistrationRequestLog() => "[SdkManager] Registration request: ";
        public static string RegistrationUserIdKey() => "registration_user_id_key";
        public static string ReloadingText() => "[MaxBannerAdapter] reloading banner ";
        public static string RemoteActivePrefix() => "[AdsBridge] Remote active: ";
        public static string RemoteActiveSeparator() => ", ";
        public static string RemoteBundleReceived() => "[AdsBridge] Remote bundle received: ";
        public static string RemoteCacheCountFormat() => "Remote cache count: {0}";
        public static string RemoteDictJsonPrefix() => "[AdsBridge] Remote dict JSON: ";
        public static string RemoteDictJsonSeparator() => ", ";
        public static string RemoteDictPrefix() => "[AdsBridge] Remote dict: ";
        public static string RemoteDictSeparator() => ", ";
        public static string RemoteListPrefix() => "[AdsBridge] Remote list: ";
        public static string RemoteListSeparator() => ", ";
        public static string RemoteSettingsPrefix() => "[AdsBridge] Remote settings: ";
        public static string RemoteSettingsSeparator() => ", ";
        public static string RemoteStringPrefix() => "[AdsBridge] Remote string: ";
        public static string RemoteStringSeparator() => ", ";
        public static string RemovedEntryLog() => "[SdkManager] Removed entry: ";
        public static string ReportStartPrefix() => "[SdkManager] Report start: ";
        public static string ReportStartSuffix() => ".";
        public static string RequestDataField() => "data";
        public static string RequestIdField() => "name";
        public static string RequestParamsField() => "params";
        public static string RequestStartLog() => "[SdkManager] request ";
        public static string RequestStartLogSuffix() => ".";
        public static string RequestTypeField() => "type";
        public static string ResetRequestName() => "bizconfig";
        public static string ResetSessionQuery() => "bizconfig";
        public static string ResponseCodeKey() => "code";
        public static string ResponseCodeSuccess() => "[AdsBridge] Response code success.";
        public static string ResponseDataKey() => "payload";
        public static string ResponseDefaultError() => "request failed";
        public static string ResponseMessageKey() => "msg";
        public static string ResponseParamKey() => "json";
        public static string ResponseSuccessLog() => "[SdkManager] Response success.";
        public static string RestartSessionQuery() => "bizconfig";
        public static string RetryRegisterIdField() => "initialize_stored_id";
        public static string RetryRegisterRequestLog() => "[SdkManager] Retry register request: ";
        public static string RetryingLoadMessage() => "[RewardedAdController] Retrying the load.";
        public static string RevenueLoggedText() => "[MaxBannerAdapter] Banner revenue logged.";
        public static string RevenuePaidPrefixText() => "[MaxBannerAdapter] revenue paid: ";
        public static string RevenueTrackedText() => "[MaxBannerAdapter] Banner revenue tracked.";
        public static string RevenueWarningText() => "[MaxBannerAdapter] Banner revenue is missing.";
        public static string RewardedAuctionType() => "interstitial";
        public static string RewardedBidFormat() => "Rewarded bid: {0}, {1}, {2}, {3}";
        public static string RewardedCountFormat() => "Rewarded count: {0}";
        public static string RewardedExtrasPrefix() => "[BdYBSHbx3W] Rewarded extras: ";
        public static string RewardedExtrasSuffix() => ".";
        public static string RewardedFirstBidFormat() => "Rewarded first bid: {0}, {1}, {2}";
        public static string RewardedListType() => "reward";
        public static string RewardedLogText() => "[RewardedAdController2] Rewarded.";
        public static string RewardedMessage() => "[RewardedAdController] Reward granted.";
        public static string RewardedNotReadyError() => "[BdYBSHbx3W] Rewarded not ready error.";
        public static string RewardedNotReadyValue() => "0";
        public static string RewardedShowingMessage() => "[BdYBSHbx3W] Rewarded showing.";
        public static string RewardedWinnerFormat() => "Rewarded winner: {0}";
        public static string RewardsQuery() => "bizconfig";
        public static string RnAgZpjL() => "[SplashAd] On showed.";
        public static string Rpja0MDy() => "[RewardedAdController3] On loaded.";
        public static string RpnGP4SX() => "device_report";
        public static string RuZCtO_b() => "[SdkManager] The secondary request failed.";
        public static string Ruily5s3() => "init failed";
        public static string RunnerLabelA() => "CoroutineRunner";
        public static string RunnerLabelB() => "CoroutineRunner";
        public static string RunnerLabelC() => "CoroutineRunner";
        public static string RunnerName() => "CoroutineRunner";
        public static string RunnerNameA() => "CoroutineRunner";
        public static string RunnerNameB() => "CoroutineRunner";
        public static string RunnerNameC() => "CoroutineRunner";
        public static string RxmjfZ5i() => "firstQuartile";
        public static string S0a9G8tD() => "http";
        public static string S2dReAfx() => "[SdkManager] Config dictionary.";
        public static string S63awbYV() => "[SdkManager] A/B configs cached: {0}";
        public static string S9mBS2qA() => "Register listener: {0}, {1}";
        public static string SDw4Mpl9() => "Empty cleanup: {0}";
        public static string SLLLnyzt() => "unit";
        public static string SMyKrw5i() => "[SplashAd] configured: ";
        public static string SPYntCW8() => "[AdsBridge] Initialize ads.";
        public static string SQol6bXU() => "[SdkManager] On init failure.";
        public static string STUasaV7() => "[SdkManager] Send init report: ";
        public static string SavedAddressCheckKey() => "public_ip_";
        public static string SavedAddressReadKey() => "public_ip_";
        public static string SdkVersionText() => "12.0.0";
        public static string SecondaryBannerAuctionType() => "app_open";
        public static string SecondaryBannerBidFormat() => "Secondary banner bid: {0}, {1}, {2}, {3}";
        public static string SecondaryBannerCountFormat() => "Secondary banner count: {0}";
        public static string SecondaryBannerExtrasPrefix() => "[BdYBSHbx3W] Secondary banner extras: ";
        public static string SecondaryBannerExtrasSuffix() => ".";
        public static string SecondaryBannerFirstBidFormat() => "Secondary banner first bid: {0}, {1}, {2}";
        public static string SecondaryBannerWinnerFormat() => "Secondary banner winner: {0}";
        public static string SecondaryCodeFallback() => "00000000";
        public static string SecondaryCodePlaceholder() => "[CACHEBUSTING]";
        public static string SecondaryUrlFallback() => "";
        public static string SecondaryUrlPlaceholder() => "[ASSETURI]";
        public static string SecureSchemePrefix() => "http";
        public static string SessionRequestName() => "bizconfig";
        public static string SettingsCacheKey() => "query";
        public static string SettingsErrorFormat() => "Settings error: {0}";
        public static string SettingsKeyValue() => "settings";
        public static string SettingsListFormat() => "Settings list: {0}";
        public static string SettingsListKey() => "list_value";
        public static string SettingsListMissing() => "[AdsBridge] Settings list missing.";
        public static string SettingsLogPrefix() => "[SdkManager] settings ";
        public static string SettingsLogSeparator() => ", ";
        public static string SettingsQuery() => "bizconfig";
        public static string SettingsRequestName() => "bizconfig";
        public static string SettingsServiceName() => "bizconfig";
        public static string SettingsVariablePrefix() => "[SdkManager] Settings variable: ";
        public static string SettingsVariableSeparator() => ", ";
        public static string ShowErrorLogFormat() => "Show error: {0}, {1}";
        public static string ShowFailedFormat() => "Rewarded ad failed to show, code {0}: {1}";
        public static string ShowedMessage() => "[InterstitialAdController] Showed message.";
        public static string ShowingFormatText() => "Showing banner at position {0}";
        public static string ShowingLogText() => "[RewardedAdController2] Showing.";
        public static string ShowingMessage() => "[RewardedAdController] Showing the rewarded ad.";
        public static string ShownLogText() => "[RewardedAdController2] Shown.";
        public static string ShownMessage() => "[RewardedAdController] Rewarded ad shown.";
        public static string SignedAuthHeader() => "Authorization";
        public static string SignedAuthScheme() => "Bearer ";
        public static string SignedDataField() => "data";
        public static string SignedInvalidUrlLog() => "[SdkManager] Signed invalid URL.";
        public static string SignedKeySeparator() => ":";
        public static string SignedMissingConfigLog() => "[SdkManager] Signed missing config.";
        public static string SignedParamsField() => "params";
        public static string SignedPayloadLog() => "[SdkManager] Signed payload: ";
        public static string SignedPlainType() => "bizconfig";
        public static string SignedRequestIdField() => "name";
        public static string SignedRequestStartLog() => "[SdkManager] Signed request start: ";
        public static string SignedRequestStartLogSuffix() => ".";
        public static string SignedTokenLog() => "[SdkManager] Signed token.";
        public static string SignedTypeField() => "type";
        public static string SignedUrlScheme() => "http";
        public static string SigningKeyValue() => "AdSdkSigningKey-7c1e9a4b6d8053aa";
        public static string SihWrest() => "currency";
        public static string SjQTd00A() => " rewarded ad not ready, show skipped";
        public static string SkuIdKey() => "sku_id";
        public static string SourceAttributeName() => "height";
        public static string SourceLogLabel() => ", source: ";
        public static string SourceLogPrefix() => "[AdPlaybackController] Source: ";
        public static string SourceLogSuffix() => ".";
        public static string SpendText() => "[MaxBannerAdapter] Banner spend recorded.";
        public static string SrI3fqRz() => "id";
        public static string SrvCP56c() => "query";
        public static string SsgxGb_H() => "fallback_text_b";
        public static string StFK87C5() => "withdraw orders reply has no code";
        public static string StaleEntriesKey() => "skip";
        public static string StaleEntryLogPrefix() => "[AdPlaybackController] Stale entry: ";
        public static string StartingText() => "[MaxBannerAdapter] starting: ";
        public static string StatusText() => "AppLovin";
        public static string StockQuery() => "bizconfig";
        public static string StoredIdKey() => "initialize_stored_id";
        public static string StringConfigKeyValue() => "ad_source";
        public static string StringConfigLogPrefix() => "[SdkManager] string config ";
        public static string StringConfigLogSeparator() => ", ";
        public static string StringConfigRequestType() => "bizconfig";
        public static string StringVariablePrefix() => "[SdkManager] String variable: ";
        public static string StringVariableSeparator() => ", ";
        public static string SuccessCodeMessage() => "[SdkManager] Success code.";
        public static string Sxv9qyed() => "adsdk_click_id";
        public static string TBhHqg6z() => " loading ad ";
        public static string TFSWeN39() => "[RewardedAdController5] Initializing.";
        public static string TMwFCEJ2() => "[SdkManager] Cancel reload timer.";
        public static string TargetAttributeName() => "bitrate";
        public static string TargetLogLabel() => ", target: ";
        public static string TdUu5b3A() => " handle reward trace.";
        public static string TempEntriesKey() => "complete";
        public static string TempEntryLogPrefix() => "[AdPlaybackController] temporary entry: ";
        public static string TfTGvnX2() => "[SdkManager] Parsing the config list.";
        public static string ThPrMh7m() => "interstitial";
        public static string Ti30llRP() => "[Tracker] reply: ";
        public static string Tid1iABh() => "[Kwai] Starting ads init (enabled: {0})";
        public static string TimeoutFormat() => "Timeout: {0}";
        public static string TimerStopMessage() => "[SdkManager] Reload timer stopped.";
        public static string TokenLog() => "[SdkManager] Token created.";
        public static string TrackingKey() => "tracking_id";
        public static string TransactionIdField() => "transaction_id";
        public static string Txi9zVS8() => "[SdkManager] Apply config JSON: ";
        public static string U09uMD2J() => " handle ad displayed: ";
        public static string U4C6ZIec() => "reward";
        public static string U4QYXQ_L() => "[SdkManager] Post signed request secondary.";
        public static string U4W2rPGC() => "manifest_received";
        public static string U4twzMZv() => "show_request";
        public static string U81QJxXE() => "[SDKADCOMPONENT] Select best rewarded ad: ";
        public static string UD_HcErW() => "order_id";
        public static string UMoYZw5f() => "app_open";
        public static string UWCB_utg() => " | interstitial: ";
        public static string UXalW4_N() => "{0} lost the auction, winning price: {1}, winner: {2}";
        public static string UdDVlOgo() => "[SdkManager] Handle request response.";
        public static string Ud_Jtn5L() => " rewarded ad shown";
        public static string UnregisterText() => "[MaxBannerAdapter] Lost the auction, listener removed.";
        public static string UqTNhupr() => "idfv";
        public static string UrlAttributeName() => "delivery";
        public static string UrlLogLabel() => ", url: ";
        public static string UrlScheme() => "http";
        public static string UserSettingsCacheKey() => "bizconfig";
        public static string UxsM7gKu() => "[GameSDK] Reload assets filtered: ";
        public static string V6NIcBiu() => "[SdkManager] Initialize SDK: ";
        public static string V9ekEbkR() => "[SdkManager] Try get cached: ";
        public static string VHM_PyXf() => "[SdkManager] Send init report: ";
        public static string VI6dYsng() => " apply config JSON: ";
        public static string VMKxWQbd() => "enable";
        public static string VXWMoTUv() => "[SdkManager] Post signed request secondary: ";
        public static string VariableJsonSeparator() => ", ";
        public static string VariablePrefix() => "[SdkManager] Variable: ";
        public static string VariableValueSeparator() => ", ";
        public static string VerificationCodeKey() => "verification_code";
        public static string VersionAttributeName() => "codec";
        public static string VersionKey() => "version";
        public static string VersionLogLabel() => ", version: ";
        public static string VersionText() => "1.0.0";
        public static string Vgy8IYQz() => "unitId=";
        public static string VkSDc7Cz() => "reward";
        public static string Vl7ZjXV_() => "bizconfig";
        public static string VmD1Tln5() => "Wrapper/Creatives/Creative/Linear";
        public static string VpnR2lUj() => " | secretKey: ";
        public static string VtHsEf17() => "[SdkManager] revenue threshold reply: ";
        public static string VymN2L7r() => "[GameSDK] Try start sync.";
        public static string W1PjcZwv() => "paymentTypeCode";
        public static string W2jygkyS() => "no_ad_loaded";
        public static string W6Byur0Y() => "interstitial";
        public static string W7WIfm7Y() => ", profile ";
        public static string W8OX_a0n() => "[IFATYPE]";
        public static string WC7hnrbT() => "[SDKADCOMPONENT] Show rewarded with callbacks.";
        public static string WDOcDkYS() => "Pick best rewarded ad: {0}, {1}";
        public static string WJLYsDht() => "reward_show";
        public static string WW9L3EB9() => "not_connected";
        public static string WdSU59OK() => "app_open";
        public static string We1fAICB() => "[AnalyticsReporter] Tracking authorization changed: ";
        public static string WinNoticeMessage() => "[RewardedAdController] Won the auction.";
        public static string WkD4mbxY() => "reload";
        public static string WrBEGN62() => "sdk_log_url";
        public static string X1aAr8co() => "[EventBus] No subscribers for ";
        public static string X7VEg26R() => "query";
        public static string XAipStxW() => "1";
        public static string XBTQv0xf() => ", secretKey=";
        public static string XKWu68NZ() => "type";
        public static string XKlve9zR() => "no_ad_ready";
        public static string XMkgl2SN() => "[SdkManager] Remove ad source observer: ";
        public static string XTBK9i3A() => " rewarded ad clicked";
        public static string XVdYfIWI() => "{0} has no bid, price set to {1}";
        public static string XdpqYfmc() => "reward";
        public static string Xi2vTBD4() => "custom_event";
        public static string Xp0XfOjv() => "type";
        public static string XuDVsVW2() => "show_request";
        public static string XvfCCwwV() => " report device info.";
        public static string Xyijv9NQ() => "[SdkManager] Parse remote config.";
        public static string Y9b6DVfc() => "price_floor_change_{0}";
        public static string YFnQiDNi() => " request authorization.";
        public static string YHiwzjj7() => "campaign_id";
        public static string YPBSs6ER() => " elapsed time recorded.";
        public static string YXffbcN0() => "paymentAccount";
        public static string YXj5Ronp() => " ad shown.";
        public static string Yfrg42qZ() => "Session";
        public static string YgIZDgVw() => "key must not be empty";
        public static string YptB25Bx() => "app_open";
        public static string YqPNiLuc() => "[CONTENTPLAYHEAD]";
        public static string Z6WHNdD9() => "[AdsBridge] Is country allowed: ";
        public static string ZB_FDK3w() => ":";
        public static string ZFrj0iAW() => "[SdkManager] Log init error.";
        public static string ZH6vOxHs() => "{0} won the auction, second price: {1}, second bidder: {2}";
        public static string ZN9DdnPb() => "rewarded";
        public static string ZWdqilr2() => "app_open";
        public static string ZXoEabvs() => "limit must be -1 or more";
        public static string ZavWcCzR() => "Choosing interstitial ad among {0} loaded";
        public static string ZiW17A27() => "[Tracker] click id saved: ";
        public static string ZqHfXvEj() => "&appKey=";
        public static string ZrUgcpi9() => "[SDKADCOMPONENT] Ads initialized.";
        public static string ZvapFX1b() => "version";
        public static string ZxiQ0p3X() => "Choosing interstitial ad among {0} loaded";
        public static string _0hGcY1g() => "[06_KwaiAdPlatform] Initializing.";
        public static string _3uTFW3c() => "not_loaded";
        public static string _8h3bcnU() => "Bigo";
        public static string _A4dEaip() => "[AdsBridge] Show ads.";
        public static string _IZnPHX_() => "[ADSERVINGID]";
        public static string _JT6kGDm() => " try show ad.";
        public static string _cof44Sl() => "fallback_not_ready";
        public static string _dxYEAC9() => "videoID";
        public static string _hE8_vVW() => "not_ready";
        public static string _l6TVQaZ() => " initialize SDK.";
        public static string _rEQ2knD() => "campaign_id";
        public static string aCnAc4I4() => "Empty cleanup: {0}, {1}, {2}, {3}";
        public static string aD5yroMh() => "[MaxRewardedAd] ";
        public static string aGXa5m40() => "\n[appId]\n";
        public static string aKiSnD0j() => "secret";
        public static string aPHGJz7p() => "[SdkManager] On config failed.";
        public static string abPkE5Mo() => "Duration";
        public static string acaAtDjl() => "Empty cleanup: {0}, {1}, {2}, {3}";
        public static string ahbSVLi7() => "insID";
        public static string akQsZ0mX() => " initialize ad with negative delay: ";
        public static string akR3Av_A() => "idfa";
        public static string anWGcK0m() => "[MaxRewardedAd] Request new ad: ";
        public static string arHgrTSx() => "[SdkManager] Pass with: ";
        public static string atscppMG() => "insID";
        public static string au7QpoW3() => "[AdsBridge] Initialize ads.";
        public static string awcut43o() => "no_ad_loaded";
        public static string awhYHj5E() => "payeeName";
        public static string azLi_oSE() => "[SdkManager] Parse ad source JSON: ";
        public static string b1CUbXap() => "transaction_type";
        public static string b2ibYrYr() => " initializing.";
        public static string b2pvEgsP() => "ret";
        public static string b7b1CM1g() => "start_value";
        public static string b8D9grTi() => "fallback_text_b";
        public static string bB7k37Ue() => "maxDisplay";
        public static string bByspIGK() => "sceneId";
        public static string bC02SJw6() => "[SdkManager] Post signed request secondary.";
        public static string bF9aNSuR() => "debug";
        public static string bLMQoAbm() => "Config request retry count: {0}";
        public static string bS_yBseL() => "[SdkManager] Parse config JSON: ";
        public static string bSc1MCbJ() => "Select best app open ad: {0}, {1}";
        public static string bTenH3v5() => " send signed request.";
        public static string bZYBtRkZ() => " send init report.";
        public static string b_m6qeTR() => "[SdkManager] On config: ";
        public static string ba3uQSkL() => "[SdkManager] Initialize SDK.";
        public static string bcK3j3cB() => "country";
        public static string bhYhX9Oq() => "[AdsBridge] Checking whether the country is allowed.";
        public static string biX_p3SG() => "[RewardedAdController5] Initialize ad with delay: ";
        public static string bmonT70f() => "is_sdk";
        public static string bn7z2YI8() => " won the auction, listener set.";
        public static string bvOCUe2n() => "[SdkManager] Apply config JSON: ";
        public static string bwLizI3L() => "[06_KwaiAdPlatform] configured: ";
        public static string c52AUHrw() => "must_af_callback";
        public static string c5xe1xaZ() => "[MaxRewardedAd] Request show safe: ";
        public static string cAZSHbKB() => "Creatives/Creative/Linear";
        public static string cOoXKCOM() => "No interstitial ad is ready to show";
        public static string cSZIZWQ8() => "[SdkManager] Entries.";
        public static string cWpCn55N() => "Update price: {0}, {1}";
        public static string cdz() => "is_sdk";
        public static string ced() => "name";
        public static string cee() => "label";
        public static string cfr() => "{0}";
        public static string cgb() => "[Tracker] open reply received";
        public static string cgf() => "adsdk-track-salt";
        public static string cgp() => "Handle load failed: {0}, {1}";
        public static string chy() => " configured: ";
        public static string chz() => "{0} load failed, unit: {1}, code: {2}, message: {3}";
        public static string cim() => "init already done";
        public static string cin() => "[SdkManager] The request is pending.";
        public static string cio() => "[SdkManager] Revenue threshold applied.";
        public static string cip() => "[SdkManager] The settings request failed.";
        public static string ciq() => "obj";
        public static string cir() => "Config list item: {0}";
        public static string cis() => "[SdkManager] Parsing the config list.";
        public static string ciy() => "invalid response";
        public static string ciz() => "parse failed";
        public static string cja() => "amount";
        public static string cjd() => " invoke cached: ";
        public static string cje() => "bizconfig";
        public static string cjf() => "utm_source";
        public static string cjg() => ".";
        public static string cjh() => "device_report";
        public static string cjn() => "code";
        public static string cjo() => "[SdkManager] Handle request response: ";
        public static string cjp() => "[SdkManager] Handle request response: ";
        public static string cjq() => "bizconfig";
        public static string cjr() => "countryCode";
        public static string cjt() => "[SdkManager] Report device info: ";
        public static string cju() => "stored_id";
        public static string cjv() => "idfa";
        public static string cjx() => "query";
        public static string cjy() => "[\\t\n\\r\\f\\0]";
        public static string cjz() => "_";
        public static string cka() => "meditation_autoinit";
        public static string ckb() => "[SdkManager] Parse config JSON.";
        public static string ckj() => "order_status";
        public static string ckn() => "[SdkManager] Create withdraw order: ";
        public static string ckp() => "00000000-0000-0000-0000-000000000000";
        public static string ckq() => "";
        public static string cks() => "[SdkManager] Process request response: ";
        public static string ckt() => "[SdkManager] Process request response: ";
        public static string cku() => " apply config JSON: ";
        public static string ckv() => ": ";
        public static string ckw() => "[SdkManager] Withdraw orders request: ";
        public static string ckx() => "meditation_autoinit";
        public static string cky() => "[SdkManager] Parse remote config: ";
        public static string ckz() => "[SdkManager] Parse remote config.";
        public static string cla() => "[SdkManager] Apply config response.";
        public static string clb() => " post signed request secondary.";
        public static string clc() => "payload";
        public static string cld() => "signature";
        public static string cle() => "Bearer ";
        public static string cln() => "[06_KwaiAdPlatform] Open.";
        public static string clt() => "[Kwai] loaded {0}, bid {1}, amount {2}";
        public static string clz() => "[06_KwaiAdPlatform] Register listener.";
        public static string cma() => "[Kwai] interstitial ready: {0}";
        public static string cmy() => " retry load after.";
        public static string cna() => "On loaded: {0}, {1}, {2}, {3}";
        public static string cnc() => "{0} ready: {1}";
        public static string cng() => " on reward.";
        public static string cnl() => "Load ad: {0}, {1}, {2}, {3}, {4}";
        public static string cnp() => "rewarded_video";
        public static string cnr() => "[Kwai] Is country allowed: ";
        public static string cnt() => "videoID";
        public static string cnu() => "videoID";
        public static string cnv() => "maxDisplay";
        public static string cnw() => "[Kwai] Initialize ads.";
        public static string col() => "rewarded";
        public static string cp749XiO() => "[SdkManager] Parse items: ";
        public static string cp_851iy() => "[SdkManager] empty reply for request ";
        public static string cpq() => " handle reward received: ";
        public static string cpt() => " has no cached ad.";
        public static string cpw() => " asking for authorization.";
        public static string cqb() => " handle ad display failed: ";
        public static string cqc() => " handle ad displayed: ";
        public static string cqf() => " configured: ";
        public static string cqg() => "[MaxRewardedAd] Request show legacy: ";
        public static string cqh() => " request show legacy.";
        public static string cqi() => " handle ad hidden: ";
        public static string cqk() => "AppLovin";
        public static string cri() => ".json";
        public static string crj() => "[IFA]";
        public static string crk() => "[CACHEBUSTING]";
        public static string crl() => "code";
        public static string crm() => "[CONTENTPLAYHEAD]";
        public static string crn() => "[IFA]";
        public static string cro() => "[LIMITADTRACKING]";
        public static string crp() => "[APIFRAMEWORKS]";
        public static string crw() => "[GameSDK] Reload assets cache: ";
        public static string csZDFThp() => "[AdsBridge] Show ads.";
        public static string csf() => "TrackingEvents/Tracking";
        public static string cvm() => "show_request";
        public static string cvo() => "Interstitial winner {0}: unit {1}, network {2}, price {3}";
        public static string cvp() => "reward";
        public static string cvq() => "banner";
        public static string cvu() => "Showing the best rewarded ad";
        public static string cvv() => "No op handler: {0}, {1}, {2}, {3}";
        public static string cvw() => "Banner winner {0}: unit {1}, network {2}, price {3}";
        public static string cvx() => "reward";
        public static string cvy() => ".";
        public static string cvz() => "app_open";
        public static string cwa() => "Pick app open ad: {0}";
        public static string cwb() => "reward";
        public static string cwc() => "[SDKADCOMPONENT] Ensure host object init.";
        public static string cwd() => "[PrisaZaADCOMPONENT] Empty cleanup.";
        public static string cwf() => "No rewarded ad loaded, skipping show";
        public static string cwh() => "app_open";
        public static string cwi() => "No app open ad is ready to show";
        public static string cwj() => "app_open";
        public static string cwk() => "[SDKADCOMPONENT] Ensure host object.";
        public static string cwo() => "key must not be empty";
        public static string cwq() => "key must not be empty";
        public static string cwr() => "key must not be empty";
        public static string cwu() => "[EventBus] Cannot publish a null message.";
        public static string cye() => " handle ad load failed: ";
        public static string cyf() => " handle video error.";
        public static string cyi() => " initialize ad with delay: ";
        public static string cyj() => "video";
        public static string cyo() => "[RewardedAdController5] Initialize ad with delay: ";
        public static string cyz() => "[AdsBridge] Handle init result.";
        public static string czb() => " | appId: ";
        public static string czc() => "&interstitial=";
        public static string czd() => "[AdsBridge] Initializing ads (enabled: {0})";
        public static string d4G4KgtN() => "appkey";
        public static string d7anQfLZ() => "reward";
        public static string d8rYM3Vt() => "meditation_autoinit: {0}";
        public static string dBMclPTH() => "ms";
        public static string dEOZwE1O() => "[GameSDK] Log user profile URL: ";
        public static string dIxvqfH3() => " s for request ";
        public static string dTaPY8HB() => "0";
        public static string dUHU8U9K() => " failed: ";
        public static string dUu0WsYR() => "[SdkManager] Invoke parameter safe: ";
        public static string d_jyYHGM() => "interstitial";
        public static string de2RTGAM() => "[SdkManager] Handle init skipped.";
        public static string dhhJH9S0() => "key must not be empty";
        public static string di0tXLUZ() => "Banner winner {0}: unit {1}, network {2}, price {3}";
        public static string dkq6foGf() => "limit must be -1 or more";
        public static string dmp16Nwv() => " log session URL.";
        public static string dtTH7Jw5() => "header";
        public static string dzwunqX5() => " is not available.";
        public static string e4DqdBGl() => "data";
        public static string eIC0J3Fz() => "Set limit: {0}, {1}";
        public static string eLnsJlax() => "No rewarded ad loaded, skipping show";
        public static string eP1Wv6Q5() => "show_request";
        public static string egiBGxzi() => "On show failed: {0}, {1}";
        public static string ekBRROok() => " try show ad or fallback.";
        public static string ekjIlBLb() => "[SdkManager] Send device report.";
        public static string eoUpx5EI() => ": ";
        public static string ep6oRbN2() => " try show ad fallback.";
        public static string ez0RBhyv() => "is_sdk";
        public static string ezgw40SZ() => "[SdkManager] Handle request response: ";
        public static string fBm_lj9R() => "[SdkManager] Post signed request secondary: ";
        public static string fINanC8r() => "[SdkManager] Send signed request.";
        public static string fNyrhEXB() => "Config item: {0}";
        public static string fPShIeHp() => "[Tracker] ad event: ";
        public static string fPoaVuUu() => ", rewardedUnitId=";
        public static string fWfjeodJ() => "version";
        public static string fWvjYfSw() => "empty response";
        public static string fXb6L7NC() => " request show final.";
        public static string fbDyMHXw() => "[SdkManager] Parse ad source JSON.";
        public static string fnbuoGx3() => "Request timeout set to {0} s";
        public static string fpcOrflB() => "AppLovin";
        public static string ft8z8yHK() => "[Kwai] Initialize ads.";
        public static string fvg_tvxv() => "[SdkManager] Send signed request.";
        public static string fy46bJoj() => "[SdkManager] Apply config JSON: ";
        public static string g065QrdO() => "[SdkManager] Send device report: ";
        public static string g2RUAD3A() => "kwai_interstitial";
        public static string g2XJjKnZ() => "default";
        public static string g61RSC3n() => "config url not set";
        public static string g6jMpSH6() => "[SdkManager] Report device info.";
        public static string g7cmUbZ4() => "midpoint";
        public static string gBewCv5r() => "Select best rewarded ad: {0}, {1}";
        public static string gCObQQcl() => "fallback_text_b";
        public static string gDYgqiDV() => " handle ad clicked: ";
        public static string gV_EgGuH() => " | rewarded: ";
        public static string gVtIuWyn() => "tracking_id";
        public static string gZPKSlI8() => "[SdkManager] Apply config JSON: ";
        public static string guDh3ima() => "value";
        public static string gxbKZwkn() => "[SdkManager] Send init report: ";
        public static string h0RQwbhO() => "Banner auction result: ";
        public static string h9IEnhsS() => "App open candidate {0}: unit {1}, network {2}, price {3}";
        public static string hAIyXNYb() => "[Tracker] open: ";
        public static string hM2Q0s47() => "response";
        public static string hT7Z3LbD() => "[IFATYPE]";
        public static string hTClp_h0() => "[SdkManager] Process request response.";
        public static string hXkuYeBQ() => " request show safe.";
        public static string hYmDPgjg() => "[SdkManager] config list reply: ";
        public static string hYpqz7W0() => " ad opened.";
        public static string hih7L1fZ() => "[DailyUsageLimiter] Could not load the usage file: ";
        public static string hmf6z3qU() => "[06_KwaiAdPlatform] Lost the auction, listener removed.";
        public static string hnnXbyhY() => "[DailyUsageLimiter] {0}: limit set to {1}";
        public static string huSYoiF0() => "[PrisaZaADCOMPONENT] Empty cleanup: ";
        public static string hvRijRJK() => "[Request] reply received after ";
        public static string i0jsXWBr() => "[SdkManager] Submit payment details: ";
        public static string i1GWADpK() => "no_ad_ready";
        public static string i3SdomOI() => "country";
        public static string i59emrZn() => "Set budget: {0}, {1}";
        public static string iKzc9n53() => "device_report";
        public static string iMDAxEli() => "[SdkManager] Report device info: ";
        public static string iPriHWIT() => "ad_list";
        public static string iU73m0HT() => "[GameSDK] cached manifest: ";
        public static string ii14_khQ() => "On load failed handler: {0}, {1}, {2}";
        public static string ing79xOS() => "[SdkManager] On config: ";
        public static string iqyYX0g8() => "Empty cleanup: {0}, {1}, {2}, {3}";
        public static string j0VuzxcZ() => "[LIMITADTRACKING]";
        public static string j53152M2() => "4.9.3";
        public static string jCphYUNz() => "Initializing ad networks";
        public static string jE5GxKQJ() => "interstitial";
        public static string jEG6vBCl() => "Ad source item: {0}";
        public static string jEijKouh() => "banner";
        public static string jFPoladC() => "Banner candidate {0}: unit {1}, network {2}, price {3}";
        public static string jNfUt_bs() => "{0} loaded: {1}, bid {2}";
        public static string jTD_jebg() => "reward_no_fill";
        public static string jX4EUqIP() => "interstitial";
        public static string jeq3UOGI() => " handle reward received: ";
        public static string jpS2pYaL() => "Interstitial candidate {0}: unit {1}, network {2}, price {3}";
        public static string jqyXYadk() => "[RewardedAdController5] Initialize ad with negative delay: ";
        public static string kEGQ25xL() => "rewarded";
        public static string kF3G1jU4() => "Bigo rewarded ad has not been created";
        public static string kFPcyciI() => "[MaxRewardedAd] Request show once: ";
        public static string kGEEkDlR() => "[SdkManager] The record request failed.";
        public static string kKiGfuNY() => "[PrisaZaADCOMPONENT] Empty teardown.";
        public static string kN6ZWWQw() => "Authorization";
        public static string kUgQMN2o() => "unit=";
        public static string keOeQtYe() => "bizconfig";
        public static string kjrBbsi9() => "[MaxRewardedAd] Request show once: ";
        public static string kl1oNKck() => "[SdkManager] The config list request is queued.";
        public static string kqzZ_AbO() => "[SdkManager] config list reply: ";
        public static string kslgq502() => "fallback_text_b";
        public static string ktQ2A4df() => "aaid";
        public static string kyTF8rRc() => "[GameSDK] Clear stored assets: ";
        public static string lEhUYc_b() => "params";
        public static string lHGjoqgy() => " request show safe.";
        public static string lKpm56Ne() => " handle revenue paid: ";
        public static string lRHjbWi7() => "country";
        public static string lWxw1Qfg() => "[ERRORCODE]";
        public static string lZ1SyO2H() => " apply config JSON: ";
        public static string lh2bFOik() => "[SdkManager] Withdraw orders: ";
        public static string liPd1Clz() => "device_report";
        public static string lilkxoCm() => "[Kwai] Checking whether the country is allowed.";
        public static string lul62fBT() => "Initialize ads: {0}";
        public static string lzI755yH() => "Apply saved config: {0}";
        public static string m7fH2kRN() => "bizconfig";
        public static string mG4geZYy() => "[GameSDK] sync reply could not be read: ";
        public static string mHvA7Vnq() => "app_open";
        public static string mL_QY1C6() => "elapsed";
        public static string mQ2ZntYU() => "Choosing app open ad among {0} loaded";
        public static string mS7HDJhQ() => "[SDKADCOMPONENT] Select best app open ad: ";
        public static string mSrntk3B() => "[Kwai] Apply remote config: ";
        public static string moCmNQbk() => ".";
        public static string msBDtqtn() => "app_startup";
        public static string mxZz_Iqp() => "[06_KwaiAdPlatform] On closed.";
        public static string mz7hlH3B() => "ltv";
        public static string mzuJMouB() => "idfa";
        public static string n3Ra5Fa2() => "obj";
        public static string n6Gwg7xa() => "VideoClicks";
        public static string n7fzevct() => "response";
        public static string nBtFcUWi() => "initialize_stored_id";
        public static string nCxIuMIq() => "[AdsBridge] Initialize ads.";
        public static string nFFNKwk7() => "[Kwai] Apply remote config: ";
        public static string nLcBQjJJ() => "[SdkManager] Apply config response: ";
        public static string nSe4LJ5H() => "No interstitial ad is ready to show";
        public static string nWED_zbb() => "\n[appKey]\n";
        public static string n_20UKve() => "product_id";
        public static string nhwh0RuJ() => "[SdkManager] Apply config response: ";
        public static string nnBuT1fh() => "user_id";
        public static string noObHTrZ() => "On show error: {0}, {1}";
        public static string npbIvVIy() => "ad_source";
        public static string npokL0_6() => " has no amount yet.";
        public static string nr7SZ9hz() => "[MaxRewardedAd] Request show final: ";
        public static string nundao4_() => "elapsed";
        public static string o0xCQZzY() => "*";
        public static string o1m5oigH() => " s, request ";
        public static string oCqVe6zW() => "[SdkManager] Send init report.";
        public static string oY1j_YHL() => "[SdkManager] Initialize SDK: ";
        public static string oZEeTdy3() => "\n[rewarded]\n";
        public static string oZIZbDSG() => "";
        public static string odjCLEUq() => " apply config JSON: ";
        public static string omxYrsSp() => "no_ad_ready";
        public static string ozd0ZqzJ() => "query";
        public static string p43hi9H5() => "att_authorized";
        public static string pQ1737P3() => "";
        public static string pRHa91L6() => "[SdkManager] Query user profile: ";
        public static string pRwn6PqN() => "[SdkManager] Apply config response.";
        public static string pWf9FcQm() => "[SDKADCOMPONENT] Select best rewarded ad: ";
        public static string pXoNFPNb() => "/cache";
        public static string plTPdbRS() => "meditation_autoinit";
        public static string pnQw5GBv() => "payout";
        public static string prsUBHKA() => "Notify adapters: {0}";
        public static string puIt9QOd() => "[SplashAd] On dismissed.";
        public static string q0guOICy() => "[SdkManager] Send device report: ";
        public static string q2eK1hzO() => "BigoRewarded";
        public static string q4UA8uQs() => "Showing the best rewarded ad";
        public static string qJrhmXOA() => "arpu";
        public static string qK1XUptr() => " | appKey: ";
        public static string qMVb8eq0() => " select best app open ad.";
        public static string qRz28L1L() => "default_rewarded";
        public static string qS0f61M0() => "[ASSETURI]";
        public static string qXFTWile() => "[SdkManager] Complete init.";
        public static string qXNdjn9d() => "[AdsBridge] Show ads.";
        public static string qYvXwUFn() => "app_open";
        public static string qe_QDTvM() => "[EventBus] A queued message failed while draining: ";
        public static string qjJ1Kofg() => "no_ad_loaded";
        public static string qjddGvVZ() => "fallback_text_b";
        public static string qlJR9Ccw() => " video ended.";
        public static string qn_UBLmY() => "\n[secretKey]\n";
        public static string qo_oK6ht() => "[Kwai] Start ads init.";
        public static string qq6jwd9d() => "http";
        public static string qsx1OaTf() => "&appId=";
        public static string qtHJ6vzp() => "[GameSDK] First asset name: ";
        public static string qvxWbu85() => "[SdkManager] Handle init error.";
        public static string qyD9PF9Q() => "[RewardedAdController5] Initialize ad with delay.";
        public static string r681y1ue() => "{0} bid price: {1}, ad price: {2}";
        public static string rAgez6u6() => "Show ads: {0}";
        public static string rCIfI2vA() => ", interstitialUnitId=";
        public static string rD7wBexy() => "Channel item: {0}";
        public static string rEvODBOC() => "revenue_type";
        public static string rITzaF5W() => "[SdkManager] Initialize SDK: ";
        public static string rNKANtgh() => "[SdkManager] The request failed.";
        public static string rQaC0jaX() => "[unit]\n";
        public static string rWSZm6IA() => "[SdkManager] Apply config JSON: ";
        public static string rem32mQ6() => "initialize_stored_id";
        public static string rhIhaadp() => "[SdkManager] Send device report: ";
        public static string rjXqtm0R() => "rewarded_v3";
        public static string rkgz0Yw1() => "interstitial";
        public static string rrCx2zWN() => "[06_KwaiAdPlatform] On reward.";
        public static string rrxO6shv() => "unit: ";
        public static string s0cO9a9L() => "[SplashAd] On clicked.";
        public static string s3Wizg9M() => "[Kwai] Start ads init.";
        public static string s3kjrkep() => "close";
        public static string sG0oIMMt() => "0";
        public static string sHWykuuc() => "[GameSDK] Try start sync checked.";
        public static string sKTSZi9G() => "Pick app open ad: {0}, {1}";
        public static string sKrGvthg() => " apply config JSON: ";
        public static string sfZXXuwg() => "skipoffset";
        public static string slhMBfwA() => "[SdkManager] Parse config JSON.";
        public static string sliaBJM8() => "[SdkManager] Report payment result: ";
        public static string snTTuyWW() => "Notify adapters: {0}, {1}, {2}, {3}";
        public static string sqKSGNuE() => "[SdkManager] The primary request failed.";
        public static string sqL6ORuw() => "Select best app open ad: {0}, {1}";
        public static string ss26mftq() => "fallback_text_b";
        public static string stXaYwWs() => "event";
        public static string stmXoAIg() => "[SdkManager] Parse remote config: ";
        public static string su0pB4yH() => "log_report_url";
        public static string suOYd0A7() => "0";
        public static string svEYrpEW() => " initializing.";
        public static string tDM8myLk() => "Wrapper/VASTAdTagURI";
        public static string tFVidUL1() => "[SdkManager] request ";
        public static string tGOA8cPA() => "fallback_text_b";
        public static string tQ6y8wyx() => "enable";
        public static string tZFJJxfR() => "POST";
        public static string tc9GzKZf() => "[06_KwaiAdPlatform] On click.";
        public static string teHfUOtv() => "level";
        public static string tgCIDqWs() => "already_showing";
        public static string tnh3DfSP() => " ad closed.";
        public static string trwt1h11() => "data";
        public static string tsw1Sje5() => " log user profile URL.";
        public static string txBilGG0() => "[AdsBridge] Show ads.";
        public static string u5d_wSKF() => " retry after.";
        public static string u6Me5Nmw() => "version";
        public static string u6eCSdJl() => "bigo_splash";
        public static string uI0brH8a() => "No interstitial ad loaded, skipping show";
        public static string uM0xVgBA() => "insID";
        public static string uNrtwsfK() => "[MaxRewardedAd] Request show safe: ";
        public static string uTBvV1Lj() => "Pick best rewarded ad: {0}";
        public static string ube68TNk() => "retry";
        public static string ugiE_kO6() => ", appKey=";
        public static string ujUVkbBB() => "Interstitial auction result: ";
        public static string ukSou9qO() => "name";
        public static string ulO7j_Wr() => "manifest_parse_failed";
        public static string ulh2rsDC() => "Interstitial auction result: ";
        public static string umaM9_Hl() => "mmp_channel";
        public static string unRQEzya() => "[SdkManager] config reply: ";
        public static string uoOo9jut() => "Choosing banner ad among {0} loaded";
        public static string up4Pkhd4() => "/cache";
        public static string us_bkNEF() => "(?<!^)(?<!_)(?=[A-Z])";
        public static string uxjwvsKW() => "No rewarded ad loaded, skipping show";
        public static string uyIT_e_7() => "Pick best rewarded ad: {0}, {1}";
        public static string v0VOj5q8() => "payment_type";
        public static string v60qcYzM() => " user earned the reward";
        public static string v8fCQ5pa() => "VideoClicks/ClickTracking";
        public static string vBBRvPHP() => "no_ad_loaded";
        public static string vEiiqNJk() => "show_request";
        public static string vGMpNWSR() => "[Tracker] event: ";
        public static string vIWVj5Sx() => "no_ad_ready";
        public static string vK9BTfap() => "No rewarded ad is ready to show";
        public static string vM2My7UZ() => "{0} ad error, code: {1}, message: {2}";
        public static string vYKWwR18() => "campaign_id";
        public static string vagm02rY() => "[SdkManager] revenue threshold reply: ";
        public static string vfAis6Wy() => "[SdkManager] Mark ready and notify.";
        public static string vhMEaAnY() => "[SdkManager] Send signed request: ";
        public static string vl74IHae() => "payment_type";
        public static string vlgIfejb() => "[PrisaZaADCOMPONENT] Empty cleanup.";
        public static string w3kr9bpw() => "reward";
        public static string w4QHEfhW() => "receipt";
        public static string w5Ns24Ri() => " can show ad.";
        public static string w6RPZt58() => "banner";
        public static string w7lMzarm() => "[06_KwaiAdPlatform] Retry load after.";
        public static string wKVwfNar() => "Showing the best rewarded ad";
        public static string wLeudpLW() => "{0}";
        public static string wVH5Me5B() => "code";
        public static string wYNza2z4() => "On load failed: {0}, {1}, {2}, {3}";
        public static string wZXJu5ud() => "[GameSDK] sync request: ";
        public static string wZ_Xqkhe() => "[SdkManager] Parse config JSON: ";
        public static string wicn9Nxw() => "organic";
        public static string wq9pMM_3() => "";
        public static string wquP8x2d() => "request_id";
        public static string wyz6nGt3() => "must_af_callback: {0}";
        public static string wzapj83V() => "not_ready";
        public static string x1F09Kbp() => "utm_campaign";
        public static string xFumaJM6() => "Content-Type";
        public static string xPgoBC8A() => " rewarded ad dismissed";
        public static string xS2Q8rYu() => "data";
        public static string xSlybR45() => "Select best app open ad: {0}, {1}";
        public static string xVjm9Sd9() => ", source ";
        public static string xXuBSW4J() => "[GameSDK] first section: ";
        public static string xhv2sCoZ() => " request show legacy.";
        public static string xlQzqAxB() => "sdk_log_url";
        public static string xmYN5Nku() => " lost the auction, listener removed.";
        public static string xneB2f4J() => "1";
        public static string xvYFvWK6() => "0";
        public static string y3ukqPVd() => "interstitial";
        public static string y9JTSNVK() => "reward";
        public static string yD0t9aVI() => "Retry delay set to {0} s";
        public static string yD5UWF9o() => "sync";
        public static string yIQfL00K() => "bizconfig";
        public static string yO7f9YRh() => "{0} loaded, unit: {1}, price: {2}";
        public static string yOAikdN6() => " invoke parameter safe: ";
        public static string yQu23YxU() => "game config not found";
        public static string yTh5WbbN() => "value";
        public static string ychPLOL8() => "Parse config JSON: {0}";
        public static string yh1o0Jaq() => "withdraw orders refused, code ";
        public static string yjXq3qKq() => "[EventBus] Handler failed for ";
        public static string yqeplKB_() => "ms";
        public static string ytC88p0Z() => "data";
        public static string zBKMN2rS() => "session_client";
        public static string zGKA6HAu() => "{0} loading, session: {1}, unit: {2}, floor: {3}";
        public static string zH6FmMwh() => "Banner auction result: ";
        public static string zQGWc_de() => "[AdsBridge] Initialize ads.";
        public static string zRW8O_Ln() => "[SdkManager] Post signed request secondary.";
        public static string zRbbYcql() => " lost the auction, listener removed.";
        public static string zSX23Tec() => "Apply saved config: {0}";
        public static string zVSz9xEJ() => "accountType";
        public static string zW8sDHoJ() => "[Request] failed after ";
        public static string zWMFHRbq() => "[MaxRewardedAd] Request show legacy: ";
        public static string z_8DHloF() => " request show final.";
        public static string zaiZLHOP() => "Tracking consent is only requested on iOS";
        public static string zj1vRqv6() => "[SplashAd] Initialize.";
        public static string zpenU4SY() => "[SdkManager] Set pending token.";
        public static string zt9gN1he() => " handle ad display failed: ";
    }
}
