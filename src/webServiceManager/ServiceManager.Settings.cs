/*
 * Loads fixed application settings, display lists and lookup tables into the shared Dico store
 * through repeated SetValue calls, with no reading, branching or computation. initDicoParamAppli
 * writes several kinds of entries: version and help-link strings, web service account values, date
 * formats, status icon paths, license text, and the semicolon-separated option lists. Most of
 * these come in FR, EN and ES copies, told apart by a language prefix on the key.
 * initiDicoAirportCode writes a second family of entries into the same store, keyed by two-letter
 * country code. Both methods only write, so any code that looks these keys up depends on them
 * having run first. The two families share one key space, and at present none of their keys
 * coincide.
 */
using System.Collections.Generic;
using Dorvarex.Entity;

namespace Dorvarex.webServiceManager
{
    partial class ServiceManager
    {               

        /// <summary>
        /// Writes every application-level entry in one pass. Each call stands alone, so the order
        /// of the calls would only matter if the same key were set twice. Language-dependent
        /// entries come in triples whose keys start with FR-, EN- or ES- followed by the same
        /// suffix. An entry added for one language without its two siblings leaves the other two
        /// keys unset by this method. Keys without a prefix, such as CURRENCY_LIST or the status
        /// letters, hold a single value whatever the language.
        /// </summary>
        public static void initDicoParamAppli()
		{
            #region "Application data displayed"
            // Stored as plain text; nothing in this method parses or compares it, so a change of
            // format only alters the text that is read back.
            Dico.SetValue("version", "1.0.1.34");
            // Holds a bare host name without scheme or path, unlike the complete guide and FAQ
            // links that follow.
            Dico.SetValue("WebServer", "www.vendor.example");
            // Each guide and FAQ link is a complete URL whose target document is chosen by its id
            // parameter. Nothing here builds or checks these values, so an edited id is stored
            // exactly as typed.
            Dico.SetValue("FR-USERGUIDE", "https://www.vendor.example/inbsyspro/Orientation/Souscription/getPdf.php?id=YToyOntzOjQ6IlRZUEUiO3M6MTM6IgIaCxU0RFtXEj0nJToiO3M6NDoiQ09ERSI7czoyOiIxOyI7fQ==");
            Dico.SetValue("EN-USERGUIDE", "https://www.vendor.example/inbsyspro/Orientation/Souscription/getPdf.php?id=YToyOntzOjQ6IlRZUEUiO3M6MTM6IgIaCxU0RFtXEj0nJToiO3M6NDoiQ09ERSI7czoyOiIyJyI7fQ==");
            // The ES guide entry holds the same string as the EN entry, while the three FAQ
            // entries each hold a different id. They are still separate keys, so updating one
            // guide link leaves the other's copy unchanged.
            Dico.SetValue("ES-USERGUIDE", "https://www.vendor.example/inbsyspro/Orientation/Souscription/getPdf.php?id=YToyOntzOjQ6IlRZUEUiO3M6MTM6IgIaCxU0RFtXEj0nJToiO3M6NDoiQ09ERSI7czoyOiIyJyI7fQ==");
            // The FAQ links share the guide links' base address; only the id parameter differs
            // between the languages.
            Dico.SetValue("FR-FAQ", "https://www.vendor.example/inbsyspro/Orientation/Souscription/getPdf.php?id=YToyOntzOjQ6IlRZUEUiO3M6MzoiMSg/IjtzOjQ6IkNPREUiO3M6MjoiMTsiO30=");
            Dico.SetValue("EN-FAQ", "https://www.vendor.example/inbsyspro/Orientation/Souscription/getPdf.php?id=YToyOntzOjQ6IlRZUEUiO3M6MzoiMSg/IjtzOjQ6IkNPREUiO3M6MjoiMiciO30=");
            Dico.SetValue("ES-FAQ", "https://www.vendor.example/inbsyspro/Orientation/Souscription/getPdf.php?id=YToyOntzOjQ6IlRZUEUiO3M6MzoiMSg/IjtzOjQ6IkNPREUiO3M6MjoiMjoiO30=");
            #endregion

            #region "web Service"

            #region "X21"
            // The environment label and the web service account values sit in the same store as
            // the display strings. Lookups must use these exact key spellings, including
            // environnement.
            Dico.SetValue("environnement", "PROD");
            // The account value begins with the same two characters as CODE_GDS below. The two are
            // set separately, so changing one does not change the other.
            Dico.SetValue("wsUser", "1GPROD");
            Dico.SetValue("wsPwd", "YOUR_WS_PASSWORD");
            #endregion

            //Support email
            Dico.SetValue("contactBrasavan", "support@vendor.example");
            // Set once with no language prefix, so it reads the same whichever language is active.
            Dico.SetValue("CODE_GDS", "1G");
            #endregion

            #region "Parameters to affect"

            #region "FORMAT DYNAMIQUE"
            // These are .NET custom format patterns: dd is a two-digit day, MM a two-digit month
            // and yyyy a four-digit year, so day 5 of month 3 renders as 05/03 followed by the
            // year. A lowercase mm would mean minutes, not months. All three languages use the
            // same day-first order, but each keeps its own key so one can be changed alone.
            Dico.SetValue("FR-FORMAT_DATE", "dd/MM/yyyy");
            Dico.SetValue("EN-FORMAT_DATE", "dd/MM/yyyy");
            Dico.SetValue("ES-FORMAT_DATE", "dd/MM/yyyy");
            #endregion

            #region "POLICY ANNULATION"
            // The single-letter keys C, Q and P are policy status codes mapped to WPF pack URIs.
            // The "/Dorvarex;component/" prefix points into the Dorvarex assembly, so each image must be
            // built into it as a resource or the icon fails to load. Q and NOPNRQ share one image
            // on purpose, so replacing that file changes both states.
            Dico.SetValue("C", "/Dorvarex;component/images/policeAnnulable.png");//ANNULABLE
            Dico.SetValue("Q", "/Dorvarex;component/images/policeAnnulee.png");//Police annulée
            Dico.SetValue("P", "/Dorvarex;component/images/policeNonAnnulable.png");//NON Annulable
            // PENDING is a whole-word key rather than a one-letter status code, and it has no
            // NOPNR-prefixed counterpart.
            Dico.SetValue("PENDING", "/Dorvarex;component/images/pending.png");//STATUT PENDING
            // The NOPNR entries repeat the three status letters C, Q and P after a NOPNR prefix.
            // As a result, each of those letters has a key in both a bare and a prefixed form. The
            // prefixed C and P use pnr-named images, distinct from the bare ones.
            Dico.SetValue("NOPNRC", "/Dorvarex;component/images/pnrAnnulable.png");//NO POLICY - ANNULABLE
            Dico.SetValue("NOPNRQ", "/Dorvarex;component/images/policeAnnulee.png");//NO POLICY - ANNULÉE
            Dico.SetValue("NOPNRP", "/Dorvarex;component/images/pnrNonAnnulable.png");//NO POLICY - NON ANNULABLE
            #endregion

            #region "UTILISATEUR LICENSE"

            #region "License agreement"

            // The license text is one string with embedded \n breaks, so its line layout, blank
            // lines and underscore rule are all carried inside the string. The FR, EN and ES keys
            // hold the same English text, so a wording change has to be made in all three.
            Dico.SetValue("FR-LICENCE_CONTENT", "Copyright (C) 2019 BRASAVAN International\nAll Rights Reserved.\n\nWWW: http://www.vendor.example\nEMail: contact@vendor.example\n____________________________________________\n\nLICENSE AGREEMENT\n\nPlease read and understand this license agreement fully before using the plugin DORVAREX (Travel Insurance Booking Interface).\nThis is an agreement between you, the end-user, and BRASAVAN International, the publisher of the plugin DORVAREX. By installing and/or using this plugin you are agreeing to be bound by the terms of this agreement.\n\n\n\nTRIAL VERSION\n\nThe trial version of this software may be used for evaluation purposes with an access to testing insurance products only.\n\n\nLICENSED VERSION\n\nThe registered software allows you to be licensed to sell insurance products for an insurance company available for your country and a policy number is issued for each contract sold.\n");
            Dico.SetValue("EN-LICENCE_CONTENT", "Copyright (C) 2019 BRASAVAN International\nAll Rights Reserved.\n\nWWW: http://www.vendor.example\nEMail: contact@vendor.example\n____________________________________________\n\nLICENSE AGREEMENT\n\nPlease read and understand this license agreement fully before using the plugin DORVAREX (Travel Insurance Booking Interface).\nThis is an agreement between you, the end-user, and BRASAVAN International, the publisher of the plugin DORVAREX. By installing and/or using this plugin you are agreeing to be bound by the terms of this agreement.\n\n\n\nTRIAL VERSION\n\nThe trial version of this software may be used for evaluation purposes with an access to testing insurance products only.\n\n\nLICENSED VERSION\n\nThe registered software allows you to be licensed to sell insurance products for an insurance company available for your country and a policy number is issued for each contract sold.\n");
            Dico.SetValue("ES-LICENCE_CONTENT", "Copyright (C) 2019 BRASAVAN International\nAll Rights Reserved.\n\nWWW: http://www.vendor.example\nEMail: contact@vendor.example\n____________________________________________\n\nLICENSE AGREEMENT\n\nPlease read and understand this license agreement fully before using the plugin DORVAREX (Travel Insurance Booking Interface).\nThis is an agreement between you, the end-user, and BRASAVAN International, the publisher of the plugin DORVAREX. By installing and/or using this plugin you are agreeing to be bound by the terms of this agreement.\n\n\n\nTRIAL VERSION\n\nThe trial version of this software may be used for evaluation purposes with an access to testing insurance products only.\n\n\nLICENSED VERSION\n\nThe registered software allows you to be licensed to sell insurance products for an insurance company available for your country and a policy number is issued for each contract sold.\n");

            #endregion

            #region "Country list"
            // Each country list is one string of entries separated by semicolons. Each entry is a
            // two-letter ISO 3166 code, a hyphen and a name. Names contain commas, apostrophes and
            // further hyphens, as in GW-Guinea-bissau or TL-Timor-leste, so a reader that split at
            // every hyphen would cut such names. A semicolon must never appear inside a name. The
            // leading entry -- splits at its first hyphen into an empty code and a name of a
            // single hyphen.
            Dico.SetValue("EN-COUNTRY_LIST", "--;AF-Afghanistan;AX-Aland islands;AL-Albania;DZ-Algeria;AS-American samoa;AD-Andorra;AO-Angola;AI-Anguilla;AQ-Antarctica;AG-Antigua and barbuda;AR-Argentina;AM-Armenia;AW-Aruba;AU-Australia;AT-Austria;AZ-Azerbaijan;BS-Bahamas;BH-Bahrain;BD-Bangladesh;BB-Barbados;BY-Belarus;BE-Belgium;BZ-Belize;BJ-Benin;BM-Bermuda;BT-Bhutan;BO-Bolivia;BQ-Bonaire, saint eustatius and saba;BA-Bosnia and herzegowina;BW-Botswana;BV-Bouvet island;BR-Brazil;IO-British indian ocean territory;BN-Brunei darussalam;BG-Bulgaria;BF-Burkina faso;BI-Burundi;KH-Cambodia;CM-Cameroon;CA-Canada;CV-Cape verde;KY-Cayman islands;CF-Central african republic;TD-Chad;CL-Chile;CN-China;CX-Christmas island;CC-Cocos (keeling) islands;CO-Colombia;KM-Comoros;CG-Congo;CD-Congo, the democratic republic of the;CK-Cook islands;CR-Costa rica;CI-Cote d'ivoire;HR-Croatia (local name: hrvatska);CU-Cuba;CW-Curacao;CY-Cyprus;CZ-Czech republic;DK-Denmark;DJ-Djibouti;DM-Dominica;DO-Dominican republic;TP-East timor;EC-Ecuador;EG-Egypt;SV-El salvador;GQ-Equatorial guinea;ER-Eritrea;EE-Estonia;ET-Ethiopia;FK-Falkland islands (malvinas);FO-Faroe islands;FJ-Fiji;FI-Finland;FR-France;GF-French guiana;PF-French polynesia;TF-French southern territories;GA-Gabon;GM-Gambia;GE-Georgia;DE-Germany;GH-Ghana;GI-Gibraltar;GR-Greece;GL-Greenland;GD-Grenada;GP-Guadeloupe;GU-Guam;GT-Guatemala;GG-Guernsey;GN-Guinea;GW-Guinea-bissau;GY-Guyana;HT-Haiti;HM-Heard and mc donald islands;HN-Honduras;HK-Hong kong;HU-Hungary;IS-Iceland;IN-India;ID-Indonesia;IR-Iran (islamic republic of);IQ-Iraq;IE-Ireland;IM-Isle of man;IL-Israel;IT-Italy;JM-Jamaica;JP-Japan;JE-Jersey;JO-Jordan;KZ-Kazakhstan;KE-Kenya;KI-Kiribati;KP-Korea, democratic people's republic of;KR-Korea, republic of;KW-Kuwait;KG-Kyrgyzstan;LA-Lao people's democratic republic;LV-Latvia;LB-Lebanon;LS-Lesotho;LR-Liberia;LY-Libyan arab jamahiriya;LI-Liechtenstein;LT-Lithuania;LU-Luxembourg;MO-Macau;MK-Macedonia, the former yugoslav republic of;MG-Madagascar;MW-Malawi;MY-Malaysia;MV-Maldives;ML-Mali;MT-Malta;MH-Marshall islands;MQ-Martinique;MR-Mauritania;MU-Mauritius;YT-Mayotte;MX-Mexico;FM-Micronesia, federated states of;MD-Moldova, republic of;MC-Monaco;MN-Mongolia;ME-Montenegro;MS-Montserrat;MA-Morocco;MZ-Mozambique;MM-Myanmar;NA-Namibia;NR-Nauru;NP-Nepal;NL-Netherlands;AN-Netherlands antilles;NC-New caledonia;NZ-New zealand;NI-Nicaragua;NE-Niger;NG-Nigeria;NU-Niue;NF-Norfolk island;MP-Northern mariana islands;NO-Norway;OM-Oman;PK-Pakistan;PW-Palau;PS-Palestinian territory, occupied;PA-Panama;PG-Papua new guinea;PY-Paraguay;PE-Peru;PH-Philippines;PN-Pitcairn;PL-Poland;PT-Portugal;PR-Puerto rico;QA-Qatar;RE-Reunion;RO-Romania;RU-Russian federation;RW-Rwanda;BL-Saint barthelemy;KN-Saint kitts and nevis;LC-Saint lucia;MF-Saint martin (french part);VC-Saint vincent and the grenadines;WS-Samoa;SM-San marino;ST-Sao tome and principe;SA-Saudi arabia;SN-Senegal;RS-Serbia;CS-Serbia and montenegro;SC-Seychelles;SL-Sierra leone;SG-Singapore;SK-Slovakia (slovak republic);SI-Slovenia;SB-Solomon islands;SO-Somalia;ZA-South africa;GS-South georgia and the south sandwich islands;SS-South sudan;ES-Spain;LK-Sri lanka;SH-St. helena;SX-St. marteen;PM-St. pierre and miquelon;SD-Sudan;SR-Suriname;SJ-Svalbard and jan mayen islands;SZ-Swaziland;SE-Sweden;CH-Switzerland;SY-Syrian arab republic;TW-Taiwan, province of china;TJ-Tajikistan;TZ-Tanzania, united republic of;TH-Thailand;TL-Timor-leste;TG-Togo;TK-Tokelau;TO-Tonga;TT-Trinidad and tobago;TN-Tunisia;TR-Turkey;TM-Turkmenistan;TC-Turks and caicos islands;TV-Tuvalu;UG-Uganda;UA-Ukraine;AE-United arab emirates;GB-United kingdom;US-United states;UM-United states minor outlying islands;UY-Uruguay;UZ-Uzbekistan;VU-Vanuatu;VA-Vatican city state (holy see);VE-Venezuela;VN-Viet nam;VG-Virgin islands (british);VI-Virgin islands (u.s.);WF-Wallis and futuna islands;EH-Western sahara;YE-Yemen;YU-Yugoslavia;ZM-Zambia;ZW-Zimbabwe");
            // The ES list holds the same English names as the EN list, in the same order. It is a
            // separate key, so an edit to one list must be repeated here.
            Dico.SetValue("ES-COUNTRY_LIST", "--;AF-Afghanistan;AX-Aland islands;AL-Albania;DZ-Algeria;AS-American samoa;AD-Andorra;AO-Angola;AI-Anguilla;AQ-Antarctica;AG-Antigua and barbuda;AR-Argentina;AM-Armenia;AW-Aruba;AU-Australia;AT-Austria;AZ-Azerbaijan;BS-Bahamas;BH-Bahrain;BD-Bangladesh;BB-Barbados;BY-Belarus;BE-Belgium;BZ-Belize;BJ-Benin;BM-Bermuda;BT-Bhutan;BO-Bolivia;BQ-Bonaire, saint eustatius and saba;BA-Bosnia and herzegowina;BW-Botswana;BV-Bouvet island;BR-Brazil;IO-British indian ocean territory;BN-Brunei darussalam;BG-Bulgaria;BF-Burkina faso;BI-Burundi;KH-Cambodia;CM-Cameroon;CA-Canada;CV-Cape verde;KY-Cayman islands;CF-Central african republic;TD-Chad;CL-Chile;CN-China;CX-Christmas island;CC-Cocos (keeling) islands;CO-Colombia;KM-Comoros;CG-Congo;CD-Congo, the democratic republic of the;CK-Cook islands;CR-Costa rica;CI-Cote d'ivoire;HR-Croatia (local name: hrvatska);CU-Cuba;CW-Curacao;CY-Cyprus;CZ-Czech republic;DK-Denmark;DJ-Djibouti;DM-Dominica;DO-Dominican republic;TP-East timor;EC-Ecuador;EG-Egypt;SV-El salvador;GQ-Equatorial guinea;ER-Eritrea;EE-Estonia;ET-Ethiopia;FK-Falkland islands (malvinas);FO-Faroe islands;FJ-Fiji;FI-Finland;FR-France;GF-French guiana;PF-French polynesia;TF-French southern territories;GA-Gabon;GM-Gambia;GE-Georgia;DE-Germany;GH-Ghana;GI-Gibraltar;GR-Greece;GL-Greenland;GD-Grenada;GP-Guadeloupe;GU-Guam;GT-Guatemala;GG-Guernsey;GN-Guinea;GW-Guinea-bissau;GY-Guyana;HT-Haiti;HM-Heard and mc donald islands;HN-Honduras;HK-Hong kong;HU-Hungary;IS-Iceland;IN-India;ID-Indonesia;IR-Iran (islamic republic of);IQ-Iraq;IE-Ireland;IM-Isle of man;IL-Israel;IT-Italy;JM-Jamaica;JP-Japan;JE-Jersey;JO-Jordan;KZ-Kazakhstan;KE-Kenya;KI-Kiribati;KP-Korea, democratic people's republic of;KR-Korea, republic of;KW-Kuwait;KG-Kyrgyzstan;LA-Lao people's democratic republic;LV-Latvia;LB-Lebanon;LS-Lesotho;LR-Liberia;LY-Libyan arab jamahiriya;LI-Liechtenstein;LT-Lithuania;LU-Luxembourg;MO-Macau;MK-Macedonia, the former yugoslav republic of;MG-Madagascar;MW-Malawi;MY-Malaysia;MV-Maldives;ML-Mali;MT-Malta;MH-Marshall islands;MQ-Martinique;MR-Mauritania;MU-Mauritius;YT-Mayotte;MX-Mexico;FM-Micronesia, federated states of;MD-Moldova, republic of;MC-Monaco;MN-Mongolia;ME-Montenegro;MS-Montserrat;MA-Morocco;MZ-Mozambique;MM-Myanmar;NA-Namibia;NR-Nauru;NP-Nepal;NL-Netherlands;AN-Netherlands antilles;NC-New caledonia;NZ-New zealand;NI-Nicaragua;NE-Niger;NG-Nigeria;NU-Niue;NF-Norfolk island;MP-Northern mariana islands;NO-Norway;OM-Oman;PK-Pakistan;PW-Palau;PS-Palestinian territory, occupied;PA-Panama;PG-Papua new guinea;PY-Paraguay;PE-Peru;PH-Philippines;PN-Pitcairn;PL-Poland;PT-Portugal;PR-Puerto rico;QA-Qatar;RE-Reunion;RO-Romania;RU-Russian federation;RW-Rwanda;BL-Saint barthelemy;KN-Saint kitts and nevis;LC-Saint lucia;MF-Saint martin (french part);VC-Saint vincent and the grenadines;WS-Samoa;SM-San marino;ST-Sao tome and principe;SA-Saudi arabia;SN-Senegal;RS-Serbia;CS-Serbia and montenegro;SC-Seychelles;SL-Sierra leone;SG-Singapore;SK-Slovakia (slovak republic);SI-Slovenia;SB-Solomon islands;SO-Somalia;ZA-South africa;GS-South georgia and the south sandwich islands;SS-South sudan;ES-Spain;LK-Sri lanka;SH-St. helena;SX-St. marteen;PM-St. pierre and miquelon;SD-Sudan;SR-Suriname;SJ-Svalbard and jan mayen islands;SZ-Swaziland;SE-Sweden;CH-Switzerland;SY-Syrian arab republic;TW-Taiwan, province of china;TJ-Tajikistan;TZ-Tanzania, united republic of;TH-Thailand;TL-Timor-leste;TG-Togo;TK-Tokelau;TO-Tonga;TT-Trinidad and tobago;TN-Tunisia;TR-Turkey;TM-Turkmenistan;TC-Turks and caicos islands;TV-Tuvalu;UG-Uganda;UA-Ukraine;AE-United arab emirates;GB-United kingdom;US-United states;UM-United states minor outlying islands;UY-Uruguay;UZ-Uzbekistan;VU-Vanuatu;VA-Vatican city state (holy see);VE-Venezuela;VN-Viet nam;VG-Virgin islands (british);VI-Virgin islands (u.s.);WF-Wallis and futuna islands;EH-Western sahara;YE-Yemen;YU-Yugoslavia;ZM-Zambia;ZW-Zimbabwe");
            // The FR list is also identical to the EN text. Its codes are the same two-letter
            // codes used as keys by initiDicoAirportCode, so FR here corresponds to the FR airport
            // entry.
            Dico.SetValue("FR-COUNTRY_LIST", "--;AF-Afghanistan;AX-Aland islands;AL-Albania;DZ-Algeria;AS-American samoa;AD-Andorra;AO-Angola;AI-Anguilla;AQ-Antarctica;AG-Antigua and barbuda;AR-Argentina;AM-Armenia;AW-Aruba;AU-Australia;AT-Austria;AZ-Azerbaijan;BS-Bahamas;BH-Bahrain;BD-Bangladesh;BB-Barbados;BY-Belarus;BE-Belgium;BZ-Belize;BJ-Benin;BM-Bermuda;BT-Bhutan;BO-Bolivia;BQ-Bonaire, saint eustatius and saba;BA-Bosnia and herzegowina;BW-Botswana;BV-Bouvet island;BR-Brazil;IO-British indian ocean territory;BN-Brunei darussalam;BG-Bulgaria;BF-Burkina faso;BI-Burundi;KH-Cambodia;CM-Cameroon;CA-Canada;CV-Cape verde;KY-Cayman islands;CF-Central african republic;TD-Chad;CL-Chile;CN-China;CX-Christmas island;CC-Cocos (keeling) islands;CO-Colombia;KM-Comoros;CG-Congo;CD-Congo, the democratic republic of the;CK-Cook islands;CR-Costa rica;CI-Cote d'ivoire;HR-Croatia (local name: hrvatska);CU-Cuba;CW-Curacao;CY-Cyprus;CZ-Czech republic;DK-Denmark;DJ-Djibouti;DM-Dominica;DO-Dominican republic;TP-East timor;EC-Ecuador;EG-Egypt;SV-El salvador;GQ-Equatorial guinea;ER-Eritrea;EE-Estonia;ET-Ethiopia;FK-Falkland islands (malvinas);FO-Faroe islands;FJ-Fiji;FI-Finland;FR-France;GF-French guiana;PF-French polynesia;TF-French southern territories;GA-Gabon;GM-Gambia;GE-Georgia;DE-Germany;GH-Ghana;GI-Gibraltar;GR-Greece;GL-Greenland;GD-Grenada;GP-Guadeloupe;GU-Guam;GT-Guatemala;GG-Guernsey;GN-Guinea;GW-Guinea-bissau;GY-Guyana;HT-Haiti;HM-Heard and mc donald islands;HN-Honduras;HK-Hong kong;HU-Hungary;IS-Iceland;IN-India;ID-Indonesia;IR-Iran (islamic republic of);IQ-Iraq;IE-Ireland;IM-Isle of man;IL-Israel;IT-Italy;JM-Jamaica;JP-Japan;JE-Jersey;JO-Jordan;KZ-Kazakhstan;KE-Kenya;KI-Kiribati;KP-Korea, democratic people's republic of;KR-Korea, republic of;KW-Kuwait;KG-Kyrgyzstan;LA-Lao people's democratic republic;LV-Latvia;LB-Lebanon;LS-Lesotho;LR-Liberia;LY-Libyan arab jamahiriya;LI-Liechtenstein;LT-Lithuania;LU-Luxembourg;MO-Macau;MK-Macedonia, the former yugoslav republic of;MG-Madagascar;MW-Malawi;MY-Malaysia;MV-Maldives;ML-Mali;MT-Malta;MH-Marshall islands;MQ-Martinique;MR-Mauritania;MU-Mauritius;YT-Mayotte;MX-Mexico;FM-Micronesia, federated states of;MD-Moldova, republic of;MC-Monaco;MN-Mongolia;ME-Montenegro;MS-Montserrat;MA-Morocco;MZ-Mozambique;MM-Myanmar;NA-Namibia;NR-Nauru;NP-Nepal;NL-Netherlands;AN-Netherlands antilles;NC-New caledonia;NZ-New zealand;NI-Nicaragua;NE-Niger;NG-Nigeria;NU-Niue;NF-Norfolk island;MP-Northern mariana islands;NO-Norway;OM-Oman;PK-Pakistan;PW-Palau;PS-Palestinian territory, occupied;PA-Panama;PG-Papua new guinea;PY-Paraguay;PE-Peru;PH-Philippines;PN-Pitcairn;PL-Poland;PT-Portugal;PR-Puerto rico;QA-Qatar;RE-Reunion;RO-Romania;RU-Russian federation;RW-Rwanda;BL-Saint barthelemy;KN-Saint kitts and nevis;LC-Saint lucia;MF-Saint martin (french part);VC-Saint vincent and the grenadines;WS-Samoa;SM-San marino;ST-Sao tome and principe;SA-Saudi arabia;SN-Senegal;RS-Serbia;CS-Serbia and montenegro;SC-Seychelles;SL-Sierra leone;SG-Singapore;SK-Slovakia (slovak republic);SI-Slovenia;SB-Solomon islands;SO-Somalia;ZA-South africa;GS-South georgia and the south sandwich islands;SS-South sudan;ES-Spain;LK-Sri lanka;SH-St. helena;SX-St. marteen;PM-St. pierre and miquelon;SD-Sudan;SR-Suriname;SJ-Svalbard and jan mayen islands;SZ-Swaziland;SE-Sweden;CH-Switzerland;SY-Syrian arab republic;TW-Taiwan, province of china;TJ-Tajikistan;TZ-Tanzania, united republic of;TH-Thailand;TL-Timor-leste;TG-Togo;TK-Tokelau;TO-Tonga;TT-Trinidad and tobago;TN-Tunisia;TR-Turkey;TM-Turkmenistan;TC-Turks and caicos islands;TV-Tuvalu;UG-Uganda;UA-Ukraine;AE-United arab emirates;GB-United kingdom;US-United states;UM-United states minor outlying islands;UY-Uruguay;UZ-Uzbekistan;VU-Vanuatu;VA-Vatican city state (holy see);VE-Venezuela;VN-Viet nam;VG-Virgin islands (british);VI-Virgin islands (u.s.);WF-Wallis and futuna islands;EH-Western sahara;YE-Yemen;YU-Yugoslavia;ZM-Zambia;ZW-Zimbabwe");
            #endregion

            #region "Currency list"
            // A single unprefixed list of ISO 4217 three-letter codes with uppercase names, sorted
            // by code. It has no leading -- entry, so its first entry is a real currency, AED.
            // Some names contain a hyphen (GUINEA-BISSAU PESO), and some names repeat under two
            // codes, as with BYN and BYR, so a name alone does not identify an entry; the code
            // does.
            Dico.SetValue("CURRENCY_LIST", "AED-UAE DIRHAM;AFN-AFGHANISTAN AFGHANI;ALL-ALBANIAN LEK;AMD-ARMENIAN DRAM;ANG-NETHERLANDS ANTILLIES GUILDER;AOA-KWANZA;ARS-ARGENTINE PESO;ATS-AUSTRIAN SCHILLING;AUD-AUSTRALIAN DOLLAR;AWG-ARUBAN GUILDER;AZN-AZERBAIJANIAN MANAT;BAM-CONVERTABLE MARKS;BBD-BARBADOS DOLLAR;BDT-BANGLADESH TAKA;BEF-BELGIAN FRANC;BGN-BULGARIAN LEV;BHD-BAHRAINI DINAR;BIF-BURUNDI FRANC;BMD-BERMUDA DOLLAR;BND-BRUNEI DOLLAR;BOB-BOLIVIAN BOLIVIANO;BRL-BRAZILIAN REAL;BSD-BAHAMIAN DOLLAR;BTN-BHUTAN NGULTRUM;BWP-BOTSWANA PULA;BYN-BELARUSIAN RUBLE;BYR-BELARUSIAN RUBLE;BZD-BELIZE DOLLAR;CAD-CANADIAN DOLLAR;CDF-FRANC CONGOLAIS;CHF-SWISS FRANC;CLP-CHILEAN PESO;CNY-CHINESE YUAN;COP-COLOMBIA PESO;CRC-COSTA RICAN COLON;CSD-SERBIA DINAR;CUP-CUBAN PESO;CVE-CAPE VERDE ESCUDO;CYP-CYPRUS POUND;CZK-CZECH KORUNA;DJF-DJIBOUTI FRANC;DKK-DANISH KRONE;DOP-DOMINICAN PESO;DZD-ALGERIAN DINAR;EEK-ESTONIAN KROON;EGP-EGYPTIAN POUND;ERN-ERITREA NAKFA;ESP-SPANISH PESETAS;ETB-ETHIOPIAN BIRR;EUR-EURO;FIM-FINNISH MARKKA;FJD-FIJI DOLLAR;FKP-FALKLAND ISLANDS POUND;FRF-FRENCH FRANC;GBP-UNITED KINGDOM POUND;GEL-GEORGIAN LARI;GHS-GHANA CEDI;GIP-GIBRALTAR POUND;GMD-GAMBIAN DALASI;GNF-GUINEA FRANC;GRD-GREEK DRACHMA;GTQ-GUATEMALA QUETZAL;GWP-GUINEA-BISSAU PESO;GYD-GUYANA DOLLAR;HKD-HONG KONG DOLLAR;HNL-HONDURAN LEMPIRA;HRK-CROATIAN KUNA;HTG-HAITIAN GOURDE;HUF-HUNGARIAN FORINT;IDR-INDONESIAN RUPIAH;IEP-IRISH POUND;ILS-ISRAELI SHEKEL;INR-INDIAN RUPEE;IQD-IRAQI DINAR;IRR-IRANIAN RIAL;ISK-ICELAND KRONA;ITL-ITALIAN LIRA;JMD-JAMAICAN DOLLAR;JOD-JORDANIAN DINAR;JPY-JAPANESE YEN;KES-KENYAN SHILLING;KGS-KYRGYZSTAN SOM;KHR-CAMBODIA RIEL;KMF-COMORO FRANC;KPW-NORTH KOREAN WON;KRW-KOREAN REPUBLIC WON;KWD-KUWAITI DINAR;KYD-CAYMAN ISLANDS DOLLAR;KZT-KAZAKHSTAN TENGE;LAK-LAOS KIP;LBP-LEBANESE POUND;LKR-SRI LANKA RUPEE;LRD-LIBERIAN DOLLAR;LSL-LESOTHO LOTI;LTL-LITHUANIAN LITAS;LUF-LUXEMBOURG FRANC;LVL-LATVIAN LATS;LYD-LIBYAN DINAR;MAD-MOROCCAN DIRHAM;MDL-MOLDOVAN LEU;MGA-MALAGASY ARIARY;MKD-MACEDONIA DENAR;MMK-MYANMAR KYAT;MNT-MONGOLIA TUGHRIK;MOP-MACAU PATACA;MRU-MAURITANIAN OUGUIYA;MTL-MALTESE LIRA;MUR-MAURITIUS RUPEE;MVR-MALDIVES RUFIYAA;MWK-MALAWI KWACHA;MXN-MEXICAN PESO;MYR-MALAYSIAN RINGGIT;MZN-MOZAMBIQUE METICAL;NAD-NAMIBIA DOLLAR;NGN-NIGERIAN NAIRA;NIO-NICARAGUA CORDOBA;NLG-NETHERLANDS GUILDER;NOK-NORWEGIAN KRONE;NPR-NEPALESE RUPEE;NZD-NEW ZEALAND DOLLAR;OMR-OMAN RIAL;PAB-PANAMANIAN BALBOA;PEN-PERUVIAN NUEVO SOL;PGK-PAPUA NEW GUINEA KINA;PHP-PHILIPPINE PESO;PKR-PAKISTAN RUPEE;PLN-POLISH ZLOTY;PSZ-PALESTINIAN ZITS;PTE-PORTUGUESE ESCUDO;PYG-PARAGUAYAN GUARANI;QAR-QATARI RIAL;RON-NEW ROMANIAN LEU;RSD-SERBIAN DINAR;RUB-RUSSIAN RUBLE;RWF-RWANDA FRANC;SAR-SAUDI RIYAL;SBD-SOLOMON ISLANDS DOLLAR;SCR-SEYCELLES RUPEE;SDD-SUDAN DINAR;SDG-SUDANESE POUND;SEK-SWEDISH KRONA;SGD-SINGAPORE DOLLAR;SIT-SLOVENIA TOLAR;SKK-SLOVAK KORUNA;SLL-SIERRA LEONE LEONE;SOS-SOMALI SHILLING;SRD-SURINAM DOLLAR;SSP-SOUTH SUDANESE POUND;STN-SAO TOME AND PRINCIPE DOBRA;SVC-EL SALVADOR COLON;SYP-SYRIAN POUND;SZL-SWAZILAND LILANGENI;THB-THAI BAHT;TJS-TAJIKISTAN SOMONI;TMM-TURKMENISTAN MANAT;TMT-TURKMENISTAN NEW MANAT;TND-TUNISIAN DINAR;TOP-TONGA PA ANGA;TRY-TURKEY LIRA;TTD-TRINIDAD TOBAGO DOLLAR;TWD-TAIWAN NEW DOLLAR;TZS-TANZANIAN SHILLING;UAH-UKRAINIAN HRYVNIA;UGX-UGANDA SHILLING;USD-US DOLLAR;UYU-URUGUAY PESO;UZS-UZBEKISTAN SOM;VES-VENEZUELAN BOLIVAR SOBERANO;VND-VIETNAMESE DONG;VUV-VANUATU VATU;WST-WESTERN SAMOAN TALA;XAF-CFA FRANC BEAC;XCD-E CARIBBEAN DOLLAR;XOF-CFA FRANC BCEAO;XPF-CFP FRANC;XXX-AIR CANADA FLIGHT PASS;YER-YEMENI RIAL;ZAR-SOUTH AFRICAN RAND;ZMK-ZAMBIAN KWACHA;ZMW-ZAMBIA KWACHA;ZWR-ZIMBABWE DOLLAR");
            #endregion

            #region "list of means of payment"
            // The payment codes CC and CA are the same in all three languages; only the names are
            // translated, so the code part is the value that stays comparable across languages. CA
            // means Cash/Cheque here but Mastercard/eurocard in the card-type list below, so a
            // code only has meaning together with the list it came from.
            Dico.SetValue("FR-LIST_FOP", "--;CC-Carte de Crédit;CA-Cash/Cheque");
            Dico.SetValue("EN-LIST_FOP", "--;CC-Credit card;CA-Cash/Cheque");
            Dico.SetValue("ES-LIST_FOP", "--;CC-Tarjeta de crédito;CA-Dinero/Cheque");
            #endregion

            #region "list of the credit card type"
            // Both the card-type codes and their names are identical in all three languages. Each
            // list starts with the -- entry, which has an empty code.
            Dico.SetValue("FR-LIST_TYPE_CARTE_CREDIT", "--;AX-American express;DC-Diners club;DS-Discover;CA-Mastercard/eurocard;VI-Visa");
            Dico.SetValue("EN-LIST_TYPE_CARTE_CREDIT", "--;AX-American express;DC-Diners club;DS-Discover;CA-Mastercard/eurocard;VI-Visa");
            Dico.SetValue("ES-LIST_TYPE_CARTE_CREDIT", "--;AX-American express;DC-Diners club;DS-Discover;CA-Mastercard/eurocard;VI-Visa");
            #endregion

            #region "list of the document type"
            // Unlike the other language lists, the document-type lists have no leading -- entry,
            // so PP is the first entry in every language.
            Dico.SetValue("FR-LIST_TYPE_DOCUMENT", "PP-Passeport;ID-Carte d'identité;NI-Carte nationale;DL-Permis de conduire");
            Dico.SetValue("EN-LIST_TYPE_DOCUMENT", "PP-Passport;ID-Identity card;NI-Local card;DL-Driving license");
            Dico.SetValue("ES-LIST_TYPE_DOCUMENT", "PP-Pasaporte;ID-Tarjeta de identidad;NI-Tarjeta nacional;DL-Licencia de conducir");
            #endregion

            #region "List of RELATION CODE "
            // The relation codes PRI, SPO and CHD are three letters long and identical across
            // languages, following the -- entry; only the names after the hyphen are translated.
            Dico.SetValue("FR-RELATION_CODE_LIST", "--;PRI-Principal;SPO-Conjoint(e);CHD-Enfant");
            Dico.SetValue("EN-RELATION_CODE_LIST", "--;PRI-Principal;SPO-Spouse;CHD-Child");
            Dico.SetValue("ES-RELATION_CODE_LIST", "--;PRI-Principal;SPO-Cónyuge;CHD-Niño");
            #endregion

            #region "List regarding agent comission"
            // The first entry has nothing before its hyphen, so its code is empty and only its
            // label changes with the language. The remaining codes run 1, 2, 0 in that order, so
            // an option's position in the list does not match its code; the third real option
            // carries 0.
            Dico.SetValue("FR-COMMISSION_LIBRE", "-Choisir une option;1-Montant total de la prime;2-Montant de la prime par pax;0-Commission %");
            Dico.SetValue("EN-COMMISSION_LIBRE", "-Choose one option;1-Total premium amount;2-Premium amount per pax;0-Additional fees %");
            Dico.SetValue("ES-COMMISSION_LIBRE", "-Seleccione una opcion;1-Importe total de la prima;2-Importe de la prima por pax;0-Comision %");
            #endregion

            #endregion

            #endregion
        }        

        /// <summary>
        /// Fills Dico with the main airport of each country, keyed by the ISO 2-letter country code.
        /// checkPNR reads it for the countries of car and hotel segments, which carry no airport.
        /// </summary>
        public static void initiDicoAirportCode()
        {
            // Keys are ISO 3166-1 two-letter country codes, the same codes that open each entry of
            // the COUNTRY_LIST strings, and values are three-letter IATA airport codes; the key
            // FR, for example, holds CDG. Only the countries listed here get an entry, so a code
            // such as AF from the country list has no airport set by this method. Entries are kept
            // in alphabetical order of key, which makes a duplicate easy to spot when adding one.
            Dico.SetValue("AE", "DXB");
            Dico.SetValue("AR", "EZE");
            Dico.SetValue("AT", "VIE");
            Dico.SetValue("AU", "SYD");
            Dico.SetValue("BE", "BRU");
            Dico.SetValue("BG", "SOF");
            Dico.SetValue("BR", "GRU");
            // CA is a key only in this airport family. The CA codes for Cash/Cheque and Mastercard
            // live inside list values rather than keys, so they do not collide with it.
            Dico.SetValue("CA", "YYZ");
            Dico.SetValue("CH", "ZRH");
            Dico.SetValue("CL", "SCL");
            Dico.SetValue("CN", "PEK");
            Dico.SetValue("CO", "BOG");
            Dico.SetValue("CY", "LCA");
            Dico.SetValue("CZ", "PRG");
            Dico.SetValue("DE", "FRA");
            Dico.SetValue("DK", "CPH");
            Dico.SetValue("DZ", "ALG");
            Dico.SetValue("EG", "CAI");
            Dico.SetValue("ES", "MAD");
            Dico.SetValue("FI", "HEL");
            Dico.SetValue("FR", "CDG");
            Dico.SetValue("GB", "LHR");
            // Overseas territories such as GF, GP, MQ, RE, NC and PF have their own keys and
            // airports rather than falling under FR, so a segment in one of them resolves to its
            // local airport.
            Dico.SetValue("GF", "CAY");
            Dico.SetValue("GP", "PTP");
            Dico.SetValue("GR", "ATH");
            Dico.SetValue("HK", "HKG");
            Dico.SetValue("HR", "ZAG");
            Dico.SetValue("HU", "BUD");
            Dico.SetValue("ID", "CGK");
            Dico.SetValue("IE", "DUB");
            Dico.SetValue("IL", "TLV");
            Dico.SetValue("IN", "DEL");
            Dico.SetValue("IS", "KEF");
            Dico.SetValue("IT", "FCO");
            Dico.SetValue("JP", "NRT");
            Dico.SetValue("KE", "NBO");
            Dico.SetValue("KR", "ICN");
            Dico.SetValue("LU", "LUX");
            Dico.SetValue("MA", "CMN");
            Dico.SetValue("MQ", "FDF");
            Dico.SetValue("MT", "MLA");
            Dico.SetValue("MU", "MRU");
            Dico.SetValue("MX", "MEX");
            Dico.SetValue("MY", "KUL");
            Dico.SetValue("NC", "NOU");
            Dico.SetValue("NL", "AMS");
            Dico.SetValue("NO", "OSL");
            Dico.SetValue("NZ", "AKL");
            Dico.SetValue("PE", "LIM");
            Dico.SetValue("PF", "PPT");
            Dico.SetValue("PH", "MNL");
            Dico.SetValue("PL", "WAW");
            Dico.SetValue("PT", "LIS");
            Dico.SetValue("RE", "RUN");
            Dico.SetValue("RO", "OTP");
            Dico.SetValue("RU", "SVO");
            Dico.SetValue("SA", "RUH");
            Dico.SetValue("SE", "ARN");
            Dico.SetValue("SG", "SIN");
            Dico.SetValue("SN", "DSS");
            Dico.SetValue("TH", "BKK");
            Dico.SetValue("TN", "TUN");
            Dico.SetValue("TR", "IST");
            // Each country gets exactly one airport, so every US location maps to JFK and every RU
            // location to SVO, however far the actual place is from that airport.
            Dico.SetValue("US", "JFK");
            Dico.SetValue("VN", "SGN");
            Dico.SetValue("ZA", "JNB");
        }
    }
}
