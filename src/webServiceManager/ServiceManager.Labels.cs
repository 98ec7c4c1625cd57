/*
 * Loads the interface texts into the shared Entity.Dico store in French, English and Spanish,
 * using one long run of SetValue calls and nothing else. Each key is a two-letter language prefix,
 * a hyphen and an identifier, so the same identifier after FR-, EN- or ES- reaches the three
 * translations of one text. Many values hold placeholder tokens such as $numPolice or $COMPANY$,
 * and embedded \n breaks, which stay in the text for later substitution or layout. Keys containing
 * ICS follow a different scheme: they map a label in the key's own language to an uppercase value
 * shared by all three languages.
 */
using System;

namespace Dorvarex.webServiceManager
{
    partial class ServiceManager
    {
        /// <summary>
        /// Takes no arguments and returns nothing; its whole result is the pairs it writes into
        /// Entity.Dico, one SetValue call per pair, in source order. The blocks run French, then
        /// English, then Spanish, and each lists its identifiers in much the same order. To add a
        /// text, put a line with the same identifier into every block; an identifier written in one
        /// block only has no entry under the other two prefixes. Where the same key is written
        /// twice, the order of the two calls and the way SetValue treats an existing key decide
        /// which value remains.
        /// </summary>
        public static void initDicoLibelle()
        {
            // French block. The identifiers are reused unchanged after EN- and ES-, so only the
            // prefix picks the language: FR-PAYS gives Pays, EN-PAYS gives Country and ES-PAYS
            // gives País. A caller that builds a key as prefix plus identifier therefore reaches
            // the right text only if the identifier matches the one written here character for
            // character.
            Entity.Dico.SetValue("FR-LANGUE", "Langue d'origine");
            Entity.Dico.SetValue("FR-PAYS", "Pays");
            Entity.Dico.SetValue("FR-CODE_AGENCE", "Code agence");
            Entity.Dico.SetValue("FR-CODEAGENT", "Code agent");
            Entity.Dico.SetValue("FR-TRAINING_MODE", "Mode formation");
            Entity.Dico.SetValue("FR-MON_PROFIL", "Mon profil");
            Entity.Dico.SetValue("FR-DASHBOARD", "Tableau de bord");
            Entity.Dico.SetValue("FR-ASSURANCE", "Assurance");
            Entity.Dico.SetValue("FR-INFORMATIONS", "Informations");
            Entity.Dico.SetValue("FR-CONTRAT", "Contrat");
            Entity.Dico.SetValue("FR-ASSURANCE_PROPOSEE", "DEVIS");
            Entity.Dico.SetValue("FR-PRODUCTS_LIST", "Obtenir un nouveau devis");
            Entity.Dico.SetValue("FR-COMPAGNIE", "Sélectionner une compagnie d'assurance");
            Entity.Dico.SetValue("FR-INSURANCE_PRODUCTS", "Produits d'assurance");
            // All three blocks write this identifier as COMMISSON, and that shared spelling is
            // what links the FR, EN and ES entries. WEB_STIE, ASK_FOR_LICECNE_KEY,
            // SELCECT_EXTENSION, CLSOE_PNR and INFO_BULLE_DATE_EXPERATION are likewise written
            // identically in every block. A new entry or a lookup that spells any of them another
            // way refers to a different key.
            Entity.Dico.SetValue("FR-COMMISSON", "Commission");
            Entity.Dico.SetValue("FR-REDUCTION_CODE", "Code réduction");
            Entity.Dico.SetValue("FR-EXTENSION", "Extension(s)");
            Entity.Dico.SetValue("FR-GET_PRICE", "Tarifer");
            // IFT holds the label for the contract's general conditions. DOWNLOAD_IFT and the
            // MESSAGE_MAIL_*_IF bodies below speak of the same general conditions in their own
            // wording, so a change in how the document is named here is not carried into those
            // texts by itself.
            Entity.Dico.SetValue("FR-IFT", "Conditions générales du contrat");
            Entity.Dico.SetValue("FR-USER_GUIDE", "Guide utilisateur");
            Entity.Dico.SetValue("FR-CONTACT_US", "Contactez nous");
            Entity.Dico.SetValue("FR-WEB_STIE", "Site Web");

            Entity.Dico.SetValue("FR-BOOKING", "Souscription");
            Entity.Dico.SetValue("FR-BOOKING_CONFIRM", "Etes-vous sûr de vouloir créer le contrat ?");
            // The \n is a line break inside the value, so wherever the string is shown as is, the
            // error reads as two lines. The support contact after it is written out literally
            // here, in the EN and ES versions, and again in each of the six long e-mail texts.
            // Changing the contact means editing every one of those copies.
            Entity.Dico.SetValue("FR-WEB_SERVICE_XBE_KO", "Une erreur interne est survenue, merci de bien vouloir réessayer plus tard.\nVous pouvez aussi contacter le support technique à support@helpdesk.example.");

            Entity.Dico.SetValue("FR-ENREGISTRER", "Enregistrer");
            Entity.Dico.SetValue("FR-RETOUR", "Retour");

            Entity.Dico.SetValue("FR-LICENCE_AGREEMENT", "Contrat de licence");
            // The values under AGREE and DISAGREE are Installer and Tester here, Install and Try
            // in English, and Instalar and Probar in Spanish. A caller reading these keys
            // therefore gets install-and-try wording, not agree-and-disagree wording.
            Entity.Dico.SetValue("FR-AGREE", "Installer");
            Entity.Dico.SetValue("FR-DISAGREE", "Tester");

            Entity.Dico.SetValue("FR-ENVOYER_EMAIL", "Envoyer un email");
            Entity.Dico.SetValue("FR-ENVOYER", "Envoyer");
            Entity.Dico.SetValue("FR-VOTRE_ADRESSE_EMAIL", "Votre adresse email");
            // EMAIL_OBJET keeps the French space before the colon (Objet :), and the Spanish value
            // does too (Asunto :), while the English value has none (Object:). The colon is part
            // of each stored value.
            Entity.Dico.SetValue("FR-EMAIL_OBJET", "Objet :");
            Entity.Dico.SetValue("FR-A_DESTINATAIRE", "A");
            Entity.Dico.SetValue("FR-EMAIL_CC", "Cc");

            Entity.Dico.SetValue("FR-ENVOYER_CONTRAT", "Envoyer le contrat");
            Entity.Dico.SetValue("FR-ENVOYER_DEVIS", "Envoyer le devis");

            Entity.Dico.SetValue("FR-DEVISE", "Devise");
            Entity.Dico.SetValue("FR-ADRESSE_EMAIL", "Email");
            // SEPARATEUR_DECIMAL stores only a label (Séparateur, Decimal point, Separador); no
            // separator character is kept under this key.
            Entity.Dico.SetValue("FR-SEPARATEUR_DECIMAL", "Séparateur");

            Entity.Dico.SetValue("FR-BOOKING_CONFIRM_POPUPTITLE","Créer un contrat");
            Entity.Dico.SetValue("FR-BOUTON_OUI","Oui");
            Entity.Dico.SetValue("FR-BOUTON_NON", "Non");
            Entity.Dico.SetValue("FR-BOUTON_VALIDER", "Valider");
            Entity.Dico.SetValue("FR-BOUTON_ANNULER", "Annuler");
            // MESSAGE_CONFIRMATION and BOOKING_CONFIRM above are two separate keys with close
            // wording in every language. Because they are written independently, rewording one
            // leaves the other as it is.
            Entity.Dico.SetValue("FR-MESSAGE_CONFIRMATION","Voulez-vous créer le contrat ?");

            // Mail subjects carry the [$pdt] token inside square brackets and end with N° but no
            // number token, so this string has no slot for the policy or quotation number.
            // OBJET_MAIL_DEVIS and the EN and ES subjects have the same shape.
            Entity.Dico.SetValue("FR-OBJET_MAIL_CONTRAT","votre contrat d'assurance [$pdt] N°");
            Entity.Dico.SetValue("FR-OBJET_MAIL_DEVIS","votre devis d'assurance [$pdt] N°");
            // Mail bodies use two tokens, $pdt and $num. Other keys use longer tokens that begin
            // with $num ($numPolice, $numPNR, $numpolice), so a plain text replacement of $num run
            // over those other strings would alter them as well. In this group only the short
            // token appears.
            Entity.Dico.SetValue("FR-MESSAGE_MAIL_CONTRAT","Veuillez trouver en pièce jointe votre contrat d'assurance [$pdt] numéro $num.");
            Entity.Dico.SetValue("FR-MESSAGE_MAIL_DEVIS","Veuillez trouver en pièce jointe votre devis d'assurance [$pdt] numéro $num.");
            // The _IF variants repeat the base body and add the general conditions as a further
            // attachment. They carry the same $pdt and $num tokens, so moving between a base key
            // and its _IF key needs no change to the values that are substituted.
            Entity.Dico.SetValue("FR-MESSAGE_MAIL_CONTRAT_IF", "Veuillez trouver en pièces jointes votre contrat d'assurance [$pdt] numéro $num et les conditions générales.");
            Entity.Dico.SetValue("FR-MESSAGE_MAIL_DEVIS_IF", "Veuillez trouver en pièce jointe votre devis d'assurance [$pdt] numéro $num et les conditions générales.");
            Entity.Dico.SetValue("FR-AGENCE", "Agence");
            Entity.Dico.SetValue("FR-STATUS_EMAIL","L'envoi a échoué, verifiez les données et essayez de nouveau.");
            // LICENCE_AGREEMENT_STATUS and MESSAGE_LICENCE are long single-line values with no \n
            // in any of the three languages, so any wrapping of these texts depends on whatever
            // displays them.
            Entity.Dico.SetValue("FR-LICENCE_AGREEMENT_STATUS", "Vous utilisez une version d'évaluation. Vous devez d'abord accepter le contrat de licence pour pouvoir vendre des polices d'assurance en production.");
            Entity.Dico.SetValue("FR-STATUS_PROFILE_ERROR", "La mise à jour a échoué, verifiez les données saisies.");
            // In all three languages STATUS_PROFILE_OK holds a request to restart the application
            // (Vous devez redémarrer l'application, Please restart the application, Necesita
            // reiniciar la aplicación) rather than a plain success phrase.
            Entity.Dico.SetValue("FR-STATUS_PROFILE_OK", "Vous devez redémarrer l'application.");
            Entity.Dico.SetValue("FR-MESSAGE_LICENCE", "Veuillez lire le contrat de licence suivant. Vous devez en acceptez tous les termes avant de pouvoir commencer à vendre des polices d'assurance en production. La version d'essai ne vous permet pas de souscrire des contrats en production.");

            Entity.Dico.SetValue("FR-LANGUE_UTILISEE", "Langue utilisée");
            // LIBELLE_LANGUE holds the English names of the three languages, uppercase and
            // untranslated, in every block: FRENCH, ENGLISH and SPANISH. Any comparison made
            // against this value therefore sees the same naming scheme whichever prefix was used
            // to read it.
            Entity.Dico.SetValue("FR-LIBELLE_LANGUE","FRENCH");

            Entity.Dico.SetValue("FR-ACCESS_CODE", "Clé de licence");
            Entity.Dico.SetValue("FR-ASK_FOR_LICECNE_KEY", "Demandez-la");
            Entity.Dico.SetValue("FR-EMAIL_LICENCE_KEY_MISSING", "Adresse email ou clé de licence absente(s).");
            Entity.Dico.SetValue("FR-ERROR_LICENCE_KEY", "Adresse email ou clé de licence erronée.");
            Entity.Dico.SetValue("FR-INVALID_EMAIL_ADDRESS", "Adresse email invalide.");
            Entity.Dico.SetValue("FR-ASK_FOR_LICECNE_KEY_FAILED", "Votre demande a échoué, veuillez essayer de nouvau.");
            Entity.Dico.SetValue("FR-EMAIL_ADDRESS_MISSING", "Saissez votre adresse email.");
            Entity.Dico.SetValue("FR-CHECK_YOUR_MAILBOX", "Vérifiez votre messagerie y compris le dossier Spam.");
            // The value ends with a single ellipsis character (…), not three full stops, as
            // PERFORMING_SEARCH does. These characters and the accented letters throughout are
            // only stored correctly if the source file is saved in an encoding that keeps them.
            Entity.Dico.SetValue("FR-AGENCY_NOT_ACCREDITED", "Accréditation en cours… Réesayez plus tard.");

            // CONFIRM (Souscrire) and BOOKING (Souscription) differ in French. In English both
            // hold Booking, and in Spanish CONFIRM is Emitir while BOOKING is Suscripción, so the
            // two keys carry distinct text in two of the three languages.
            Entity.Dico.SetValue("FR-CONFIRM", "Souscrire");
            Entity.Dico.SetValue("FR-DOWNLOAD", "Télécharger");
            Entity.Dico.SetValue("FR-LAST_POLICY_SUBSCRIBED", "Dernière police souscrite");
            // MESSAGE_LINE_1, MESSAGE_LINE_2, MESSAGE_BT_DOWNLOAD and MESSAGE_LINE_3 are pieces of
            // one sentence, not whole messages: La dernière police souscrite sous / le numéro
            // $numPolice peut être / téléchargée / ou envoyée par. LINE_2 and LINE_3 end with a
            // space that is part of the value, while LINE_1 and BT_DOWNLOAD have none. Any text
            // placed directly after those last two starts without a separator unless one is added.
            Entity.Dico.SetValue("FR-MESSAGE_LINE_1", "La dernière police souscrite sous");
            Entity.Dico.SetValue("FR-MESSAGE_LINE_2", "le numéro $numPolice peut être ");
            Entity.Dico.SetValue("FR-MESSAGE_BT_DOWNLOAD", "téléchargée");
            Entity.Dico.SetValue("FR-MESSAGE_LINE_3", "ou envoyée par ");

            Entity.Dico.SetValue("FR-SALES_REPORT", "Rapports de ventes");
            // FREQUENCY holds the word for sales (Ventes, Sales, Ventas) in all three blocks.
            Entity.Dico.SetValue("FR-FREQUENCY", "Ventes");

            Entity.Dico.SetValue("FR-POLICY_RESEARCH", "Rechercher un contrat");
            Entity.Dico.SetValue("FR-POLICY_NUMBER", "Numéro de police");
            Entity.Dico.SetValue("FR-SUBSCRIBER_NAME", "Nom du souscripteur");
            Entity.Dico.SetValue("FR-SUBSCRIPTION_DATE", "Date de souscription");
            Entity.Dico.SetValue("FR-SEARCH", "Rechercher");
            // CANCEL and BOUTON_ANNULER are both Annuler here and both Cancel in English. In
            // Spanish, however, CANCEL is Anular and BOUTON_ANNULER is Cancelar, so merging the
            // two keys would change the Spanish text of one of them.
            Entity.Dico.SetValue("FR-CANCEL", "Annuler");
            Entity.Dico.SetValue("FR-STATUS", "Etat");

            // Several column headers contain one \n: Numéro\npolice, Nom\nsouscripteur,
            // Montant\nprime and Montant\ncommission each show as two lines when rendered as is.
            // NOM_COL_COMPANY, PRODUCT and DATE are single words with no break. The EN and ES
            // headers follow the same pattern key for key.
            Entity.Dico.SetValue("FR-NOM_COL_NUMPOLICY", "Numéro\npolice");
            Entity.Dico.SetValue("FR-NOM_COL_COMPANY", "Compagnie");
            Entity.Dico.SetValue("FR-PRODUCT", "Produit");
            Entity.Dico.SetValue("FR-NOM_COL_SUBSCRIBER_NAME", "Nom\nsouscripteur");
            Entity.Dico.SetValue("FR-DATE", "Date");
            Entity.Dico.SetValue("FR-PREMIUM_AMOUNT", "Montant\nprime");
            Entity.Dico.SetValue("FR-COMMISSION_AMOUNT", "Montant\ncommission");

            // The message tells the user to retry with the Forcer l'annulation option, which is
            // the text stored under FORCER_ANNULATION. The two strings are written separately, so
            // renaming the option there leaves this message, and SEND_CANCEL_BY_EMAIL, quoting the
            // earlier label unless they are edited as well.
            Entity.Dico.SetValue("FR-POLICY_NOT_CANCELLED", "L'annulation de la police a échoué.\nVeuillez réessyez avec l'option Forcer l'annulation.");
            Entity.Dico.SetValue("FR-POPUP_CANCEL_POLICY", "Annuler un contrat");
            // $numPolice is the only token in this question. The same token, with a capital P,
            // appears in the other PNR and modify messages and in MESSAGE_LINE_2, while the
            // uppercase success messages use $numpolice, which is a different string for any
            // case-sensitive replacement.
            Entity.Dico.SetValue("FR-MESSAGE_CANCEL_POLICY", "Voulez-vous annuler le contrat numéro $numPolice ?");

            Entity.Dico.SetValue("FR-PASSENGER_TITLE", "Passager(s)");
            Entity.Dico.SetValue("FR-GENRE", "Titre");
            Entity.Dico.SetValue("FR-LASTNAME", "Nom");
            Entity.Dico.SetValue("FR-FIRSTNAME", "Prénom");
            Entity.Dico.SetValue("FR-TRIP_PRICE", "Prix");
            Entity.Dico.SetValue("FR-SUBSCRIBER_ADDRESS", "Adresse du souscripteur");
            // PASSENGER_IS_SUBSCRIBER is worded in each language as a yes-or-no question about
            // picking a name from a list.
            Entity.Dico.SetValue("FR-PASSENGER_IS_SUBSCRIBER", "Voulez-vous sélectionner un nom dans la liste ?");
            Entity.Dico.SetValue("FR-PASSENGER", "Passager");
            Entity.Dico.SetValue("FR-ADRESSE", "Adresse");
            Entity.Dico.SetValue("FR-ZIP_CODE_CITY", "CP/Ville");
            Entity.Dico.SetValue("FR-INFO_COMPLEMENTAIRE", "Informations complémentaires");
            Entity.Dico.SetValue("FR-BENEFICIARY_NAME", "Bénéficiaire");
            Entity.Dico.SetValue("FR-REPLACING_PERSON", "Remplaçant");
            Entity.Dico.SetValue("FR-BABY_SITTER", "Garde enfant");
            Entity.Dico.SetValue("FR-COMMENTS", "Remarques");
            // Each PNR_*_NULL value begins with an asterisk and a space, and PNR_MESSAGE_INFO ends
            // with \n, so placing them one after another gives an intro line followed by starred
            // items. PNR_TARIF_NULL further down has the same leading asterisk. The segment codes
            // FLT, CAR and HTL named in the text are also the suffixes of the AMOUNT_FLT,
            // AMOUNT_CAR and AMOUNT_HTL identifiers.
            Entity.Dico.SetValue("FR-PNR_SEGMENT_NULL", "* Le PNR doit contenir au moins un Segment (FLT, CAR, HTL).");
            Entity.Dico.SetValue("FR-PNR_PASSENGER_NULL", "* Le PNR doit contenir au moins un Passager.");
            Entity.Dico.SetValue("FR-PNR_ADDRESS_NULL", "* Vous devez renseigner l'Adresse du Souscripteur.");
            Entity.Dico.SetValue("FR-PNR_MESSAGE_INFO", "Avant de pouvoir souscrire un contrat d'assurance :\n");
            Entity.Dico.SetValue("FR-QUOTATION", "Afficher le devis");
            // The three POLICY_CANCEL* values are status words. CANCELABLE reads contrat valide,
            // NOT_CANCELABLE says the policy can be neither cancelled nor modified, and CANCELED
            // reads contrat annulé.
            Entity.Dico.SetValue("FR-POLICY_CANCELABLE", "contrat valide");
            Entity.Dico.SetValue("FR-POLICY_NOT_CANCELABLE", "non annulable et non modifiable");
            Entity.Dico.SetValue("FR-POLICY_CANCELED", "contrat annulé");
            Entity.Dico.SetValue("FR-INVALID_DATE_BAD_FORMAT", "Date invalide ou format incorrect");
            // Product category names are stored in capitals. PACKAGE holds BUSINESS, PACKAGE in
            // all three blocks, with the comma as part of the value.
            Entity.Dico.SetValue("FR-ANNULATION", "ANNULATION VOYAGE");
            Entity.Dico.SetValue("FR-ASSISTANCE", "ASSISTANCE MEDICALE, RAPATRIEMENT");
            Entity.Dico.SetValue("FR-MULTIRISQUES", "MULTIRISQUES");
            Entity.Dico.SetValue("FR-BAGAGES", "BAGAGES PERDUS OU ENDOMMAGES");
            Entity.Dico.SetValue("FR-PACKAGE", "BUSINESS, PACKAGE");
            Entity.Dico.SetValue("FR-PNR_TARIF_NULL", "* Le PNR doit contenir le prix du voyage par passager.");
            Entity.Dico.SetValue("FR-TYPE", "Type");
            // In each language UPDATE_PNR_FAILED has exactly the same text as
            // STATUS_PROFILE_ERROR, but it stays a separate key, so either one can be reworded
            // without touching the other.
            Entity.Dico.SetValue("FR-UPDATE_PNR_FAILED", "La mise à jour a échoué, verifiez les données saisies.");
            Entity.Dico.SetValue("FR-DASHBOARD_MESSAGE", "Vous avez accès uniquement à votre tableau de bord.");

            // Two tokens, $numPolice and $numPNR, and two \n breaks produce a three-line
            // confirmation: the cancellation, the PNR notice and the closing question. The EN and
            // ES versions keep the same two tokens and the same three-line layout.
            Entity.Dico.SetValue("FR-MESSAGE_CANCEL_PNR_DISMATCHED","Vous allez annuler le contrat numéro $numPolice.\nLe PNR  $numPNR n'est pas chargé et ne pourra pas être mis à jour automatiquement.\nSouhaitez-vous continuer ?");
            // POUR begins with a space in every language ( pour, for, para), so it can follow
            // another text directly without a separator of its own.
            Entity.Dico.SetValue("FR-POUR", " pour");
            Entity.Dico.SetValue("FR-PNR_NUM_DOES_NOT_EXIST", "Vous devez d'abord enregistrer le PNR avant de pouvoir souscrire un contrat d'assurance.");

            Entity.Dico.SetValue("FR-REFRESH", "Actualiser");
            // The French value names the agency's commission amount. The English and Spanish
            // values leave out the agency (Commission amount, Importe de la comisión).
            Entity.Dico.SetValue("FR-AGENCY_REVENUE", "Montant de la commission pour l'agence");

            Entity.Dico.SetValue("FR-SALES_REPORT_CUSTOMIZE", "Personaliser");
            Entity.Dico.SetValue("FR-SALES_REPORT_MONTHLY", "Mensuel");
            Entity.Dico.SetValue("FR-DATE_DEBUT", "Début");
            Entity.Dico.SetValue("FR-DATE_FIN", "Fin");
            Entity.Dico.SetValue("FR-MONTH", "Mois");
            Entity.Dico.SetValue("FR-YEAR", "Année");
            // THE_FILE_MESSAGE, YOU_CAN_DWL_MESSAGE and OR_SEND_IT are short phrase pieces (le
            // fichier, Vous pouvez, ou l'envoyer par) with no trailing space in French or English.
            // ES-OR_SEND_IT does end with a space, so the spacing between these pieces differs by
            // language.
            Entity.Dico.SetValue("FR-THE_FILE_MESSAGE", "le fichier");
            Entity.Dico.SetValue("FR-YOU_CAN_DWL_MESSAGE", "Vous pouvez");
            Entity.Dico.SetValue("FR-ALL", "Tous");
            Entity.Dico.SetValue("FR-OR_SEND_IT", "ou l'envoyer par");
            // The 365-day limit exists here only as literal text, repeated in the FR, EN and ES
            // values. Nothing in this method ties it to a check, so a different limit has to be
            // written into all three strings by hand.
            Entity.Dico.SetValue("FR-DAYS_OVER_365", "Le nombre de jours ne peut pas être supérieur à 365");
            Entity.Dico.SetValue("FR-END_DATE_UNDER_START_DATE", "La date de fin ne peut être inférieure à la date de début");
            Entity.Dico.SetValue("FR-NO_DATA_FOUND", "Aucune donnée trouvée");

            Entity.Dico.SetValue("FR-SEND_SALES_REPORT", "Envoyer le rapport de ventes");

            // $dateDebut and $dateFin each appear once in the subject and once in the body of the
            // sales-report mail, in every language and in the same from-then-to order. One pair of
            // values therefore fills both strings.
            Entity.Dico.SetValue("FR-OBJET_MAIL_SALES_REPORT", "Rapport de ventes du $dateDebut au $dateFin");
            Entity.Dico.SetValue("FR-BODY_MAIL_SALES_REPORT", "Veuillez trouver en pièce jointe votre rapport de ventes du $dateDebut au $dateFin.");

            Entity.Dico.SetValue("FR-PERFORMING_SEARCH", "Recherche en cours…");
            // $nbPax is the passenger-count token. The value also carries the (s) plural marker,
            // so the same key serves one passenger or several, for example Montant total pour 3
            // passager(s).
            Entity.Dico.SetValue("FR-AMOUNT_FLT", "Montant total pour $nbPax passager(s)");
            Entity.Dico.SetValue("FR-AMOUNT_CAR", "Voiture");
            Entity.Dico.SetValue("FR-AMOUNT_HTL", "Hotel");
            Entity.Dico.SetValue("FR-TOTAL_TRIP_PRICE", "Prix total voyage");
            Entity.Dico.SetValue("FR-AMOUNT_CRU", "Croisière");
            // This identifier is abbreviated in each language: TT ASS. INCL., TT INCL. INS. and TT
            // SEGURO INCL.
            Entity.Dico.SetValue("FR-TOTAL_TRIP_PRICE_INS_INCL", "TT ASS. INCL.");
            Entity.Dico.SetValue("FR-FORCER_ANNULATION", "Forcer l'annulation");
            Entity.Dico.SetValue("FR-PRIME", "Prime");
            Entity.Dico.SetValue("FR-REVENU", "Comm.");
            Entity.Dico.SetValue("FR-CODE_REDUCTION_FAMILLE", "Famille");

            // Both training texts use \n to split into two lines. PRACTICE_TRAINING_ONLY quotes
            // the [Assurance] tab and the [mode formation] checkbox using the texts stored under
            // ASSURANCE and TRAINING_MODE, so renaming either label means editing this message
            // too.
            Entity.Dico.SetValue("FR-MESSAGE_CONFIRMATION_TRAINING", "Le mode 'Formation' est activé.\nLa police d'assurance ne sera pas reflétée en production.");
            Entity.Dico.SetValue("FR-PRACTICE_TRAINING_ONLY", "Vous avez accès à ce produit uniquement en mode test.\nRevenez sur l'onglet [Assurance] puis cochez la case [mode formation] pour continuer votre test.");

            // In all three languages, TAUX_COMMISSION and SAISIR_TAUX_COMMISSION hold text about
            // changing or entering the premium amount.
            Entity.Dico.SetValue("FR-TAUX_COMMISSION", "Modifier le montant de la prime d'assurance");
            Entity.Dico.SetValue("FR-SAISIR_TAUX_COMMISSION", "Veuilez saisir le montant de la prime d'assurance");

            // The e-mail body is built from literal pieces joined with + into a single value.
            // Every piece ends in \n, and the pieces that are only \n create the blank lines
            // between paragraphs. The contact block at the end is repeated word for word in the
            // other five long e-mail values across the three languages, so an edit to it has to be
            // made in each copy.
            Entity.Dico.SetValue("FR-EMAIL_TRAINING_TO_AGENCY", "Bonjour,\n" +
                                                                "\n" +
                                                                "Nous vous remercions d'avoir téléchargé l'application DORVAREX Smartpoint Pluggin.\n" +
                                                                "\n" +
                                                                "Pour l'instant, vous aurez accès uniquement à des produits de test afin de pouvoir apprendre à utiliser l'interface.\n" +
                                                                "\n" +
                                                                "Nous vous tiendrons informé dès que vous aurez été accrédité à vendre des produits pour une compagnie d'assurance.\n" +
                                                                "\n" +
                                                                "N'hésitez pas à contacter le support technique pour toutes informations complémentaires.\n" +
                                                                "\n" +
                                                                "Bien cordialement.\n" +
                                                                "\n" +
                                                                "Technical Support\n" +
                                                                "Travel Cover Services\n" +
                                                                "1 rue Exemple\n" +
                                                                "00000 VILLE\n" +
                                                                "Tel. : 33 (0)1 00 00 00 00\n" +
                                                                "email : support@helpdesk.example\n");

            // ICS keys break the prefix-plus-identifier pattern: the part after FR-ICS is a French
            // label, and the value is an underscore code, for example ADRESSE SOUSCRIPTEUR gives
            // ADR_SOUSCR. EN-ICS SUBSCRIBER ADRESS and ES-ICS DIRECCION SUSCRIPTOR also give
            // ADR_SOUSCR. For these keys the value, not the label, is what stays constant across
            // the three languages.
            Entity.Dico.SetValue("FR-ICS ADRESSE SOUSCRIPTEUR", "ADR_SOUSCR");
            // FR-ICS NOM DU BENEFICIAIRE and the three keys after it (REMPLACANT PROFESSIONNEL,
            // GARDE ENFANTS, INFORMATION SUP.) are written again in the next ICS group, there with
            // spaced uppercase values. Which value a lookup returns depends on how SetValue treats
            // a key that already exists, so reordering or removing either group can change the
            // result.
            Entity.Dico.SetValue("FR-ICS NOM DU BENEFICIAIRE", "NOM_BENEF");
            Entity.Dico.SetValue("FR-ICS REMPLACANT PROFESSIONNEL", "REMPLACANT");
            Entity.Dico.SetValue("FR-ICS GARDE ENFANTS", "GARDE_ENF");
            Entity.Dico.SetValue("FR-ICS INFORMATION SUP.", "INFO_SUP");
            // FR-ICS ADRESSE SOUSCRIPTEUR and FR-ICS NOM SOUSCRIPTEUR are not written again
            // anywhere below, so they keep their underscore codes whatever SetValue does with
            // repeated keys.
            Entity.Dico.SetValue("FR-ICS NOM SOUSCRIPTEUR", "NOM_SOUSCR");
            Entity.Dico.SetValue("FR-MANDATORY_INFORMATION", "Veuillez compléter les informations obligatoires");

            Entity.Dico.SetValue("FR-HELP_TRAINING", "Cochez cette case si vous souhaitez vous entrainer à utiliser l'interface.\nLa police n'est pas reflétée en production.");

            Entity.Dico.SetValue("FR-GROUP_NAME", "Nom du groupe");
            // HELP_GROUP is four literal pieces joined with +. The minimum of ten passengers
            // exists here only as wording; no check in this method is tied to it.
            Entity.Dico.SetValue("FR-HELP_GROUP", "Cochez cette case si vous souhaitez souscrire un contrat groupe.\n" +
                                                  "Vous aurez accès à des tarifs groupe.\n" +
                                                  "Il faut au moins 10 passagers et un groupe est identifié par un nom.\n" +
                                                  "Les contrats groupes seront également listés dans le tableau de bord . ");
            Entity.Dico.SetValue("FR-GROUP_OPTION", "Tarifs de groupe");

            Entity.Dico.SetValue("FR-GROUP_NAME_EMPTY", "Veuillez saisir un nom pour le groupe.");
            Entity.Dico.SetValue("FR-SELCECT_EXTENSION", "Vous devez sélectionner au moins une garantie dans la liste." );
            Entity.Dico.SetValue("FR-GROUP_FARES_NOT_AVAILABLE", "Auncun tarif groupe disponible actuellement.");

            // These three uppercase confirmations use the lower-case token $numpolice, together
            // with $email, between them. $numpolice differs from the $numPolice of the earlier
            // messages, so a case-sensitive replacement has to name the exact token found in the
            // key it fills.
            Entity.Dico.SetValue("FR-EMAIL_AUTOMATICALY_SENT", "LE CONTRAT N°$numpolice A ETE ENVOYE AVEC SUCCESS A $email.");
            Entity.Dico.SetValue("FR-POLICY_SUCCESSFULLY_CREATED", "LE CONTRAT N°$numpolice A ETE CREE.");
            Entity.Dico.SetValue("FR-EMAIL_SUCCESSFULLY_SENT", "LE MAIL A ETE ENVOYE AVEC SUCCES A $email.");
            Entity.Dico.SetValue("FR-ETAT_REGION_SUBSCRIBER", "Etat/Région");

            // Second ICS group. Each value repeats its French label in capitals, for example ETAT
            // for FR-ICS ETAT, rather than using the underscore codes of the group above. EN-ICS
            // STATE and ES-ICS ESTADO also give ETAT, following the rule that one field carries
            // one value in all three languages.
            Entity.Dico.SetValue("FR-ICS CODE PAYS DU SOUSCRIPTEUR", "CODE PAYS DU SOUSCRIPTEUR");
            Entity.Dico.SetValue("FR-ICS ETAT", "ETAT");
            // These four calls reuse keys that already received underscore codes in the group
            // above. If SetValue replaces an existing entry, NOM DU BENEFICIAIRE and the three
            // values after it are what Entity.Dico holds once the method ends.
            Entity.Dico.SetValue("FR-ICS NOM DU BENEFICIAIRE", "NOM DU BENEFICIAIRE");
            Entity.Dico.SetValue("FR-ICS REMPLACANT PROFESSIONNEL", "REMPLACANT PROFESSIONNEL");
            Entity.Dico.SetValue("FR-ICS GARDE ENFANTS", "GARDE ENFANTS");
            Entity.Dico.SetValue("FR-ICS INFORMATION SUP.", "INFORMATION SUP.");
            // FR-ICS ADRESSE E-MAIL DU PASSAGER is written again further down with PASSENGER EMAIL
            // ADDRESS. EN and ES store those two values under two different keys each, for example
            // EN-ICS E-MAIL ADDRESS OF PASSENGER and EN-ICS PASSENGER EMAIL ADDRESS, so only the
            // French block puts both values on the same key.
            Entity.Dico.SetValue("FR-ICS ADRESSE E-MAIL DU PASSAGER", "ADRESSE E-MAIL DU PASSAGER");

            // Several identifiers in this group share a value yet remain separate keys.
            // TYPE_CARTE_DE_CREDIT and TYPE are both Type, NUMERO_CARTE_DE_CREDIT and
            // NUMERO_DOCUMENT_ID are both Numéro, and the two DATE_EXPIRATION_* keys are both
            // Expiration, so each can be reworded on its own.
            Entity.Dico.SetValue("FR-FORM_OF_PAYMENT", "Forme de paiement");
            Entity.Dico.SetValue("FR-FORM_PAYMENT", "Forme");
            Entity.Dico.SetValue("FR-TYPE_CARTE_DE_CREDIT", "Type");
            Entity.Dico.SetValue("FR-NUMERO_CARTE_DE_CREDIT", "Numéro");
            Entity.Dico.SetValue("FR-DATE_EXPIRATION_CARTE", "Expiration");
            Entity.Dico.SetValue("FR-CODE_CVV", "Code secret");
            Entity.Dico.SetValue("FR-TITULAIRE_CARTE_PAIEMENT", "Titulaire");
            Entity.Dico.SetValue("FR-DOCUMENT_IDENTITE", "Document");
            Entity.Dico.SetValue("FR-NUMERO_DOCUMENT_ID", "Numéro");
            Entity.Dico.SetValue("FR-DATE_NAISS_PASSAGER", "D. Naiss.");
            Entity.Dico.SetValue("FR-DATE_EXPIRATION_DOCUMENT", "Expiration");
            Entity.Dico.SetValue("FR-DATE_EMISSION_DOCUMENT", "Emission");
            Entity.Dico.SetValue("FR-INFO_BULLE_TYPE_DOCUMENT", "Type de document");
            // The INFO_BULLE_* values spell out an expected date layout as plain text; nothing in
            // this method parses a date. French and Spanish show dd/mm/yy for every document date
            // and mm/yy for the card expiry. EN-INFO_BULLE_DATE_NAISS shows dd/mm/yyyy.
            Entity.Dico.SetValue("FR-INFO_BULLE_DATE_NAISS", "Date de naissance : dd/mm/yy");
            Entity.Dico.SetValue("FR-INFO_BULLE_PAYS_EMISSION", "Pays d'émission");
            Entity.Dico.SetValue("FR-INFO_BULLE_DATE_EMISSION", "Date d'émission : dd/mm/yy");
            Entity.Dico.SetValue("FR-INFO_BULLE_DATE_EXPERATION", "Date d'expiration : dd/mm/yy");
            Entity.Dico.SetValue("FR-INFO_BULLE_DATE_EXPERATION_CC", "Date d'expiration : mm/yy");

            // TEL_URGENCE is just the label Téléphone. Its ICS entry holds TEL. URGENCE, the same
            // value that EN-ICS EMERGENCY PHONE NUMBER and ES-ICS TELEFONO DEL SUSCRIPTOR are
            // given.
            Entity.Dico.SetValue("FR-TEL_URGENCE", "Téléphone");
            Entity.Dico.SetValue("FR-ICS TEL. URGENCE", "TEL. URGENCE");

            Entity.Dico.SetValue("FR-INVALID_EXPIRATION_DATE_CC", "Votre carte a expiré ou la date est invalide.");
            Entity.Dico.SetValue("FR-INVALID_CREDIT_CARD_NUMBER", "Le numéro de la carte de crédit est invalide.");

            // ICS keys may contain spaces, dots, slashes and parentheses, as in FORME DE PAIEMENT
            // (ID) or TYPE DE DOCUMENT / PASSAGER. The whole string, punctuation included, is the
            // key, so any caller building it has to reproduce every character, including the
            // spaces around the slash.
            Entity.Dico.SetValue("FR-ICS FORME DE PAIEMENT (ID)", "FORME DE PAIEMENT (ID)");
            Entity.Dico.SetValue("FR-ICS TYPE DE DOCUMENT / PASSAGER", "TYPE DE DOCUMENT / PASSAGER");
            Entity.Dico.SetValue("FR-ICS DATE NAIS. PASSAGER", "DATE NAIS. PASSAGER");

            Entity.Dico.SetValue("FR-INVALID_EXPIRATION_DATE_DOC", "La date est expirée ou est invalide.");
            Entity.Dico.SetValue("FR-INVALID_DATE", "La date est invalide.");

            // APPRAISAL_NUMBER is the label N° d'autorisation. Its ICS entry holds NUMERO D
            // AUTORISATION with no apostrophe, and EN-ICS APPRAISAL NUMBERS and ES-ICS APPRAISAL
            // NUMBERS carry that same value.
            Entity.Dico.SetValue("FR-APPRAISAL_NUMBER", "N° d'autorisation");
            Entity.Dico.SetValue("FR-ICS NUMERO D AUTORISATION", "NUMERO D AUTORISATION");
            Entity.Dico.SetValue("FR-ICS CODE CVV", "CODE CVV");

            Entity.Dico.SetValue("FR-DISABLE", "Désactivé");

            Entity.Dico.SetValue("FR-AIS", "Informations commerciales");
            Entity.Dico.SetValue("FR-PRIVACY_NOTICE", "Protection des données");

            Entity.Dico.SetValue("FR-PRODUCT_UNAVAILABLE", "Produits indisponibles. Essayez plus tard.");

            Entity.Dico.SetValue("FR-SMARTSHOPPING_TIPS", "Cliquer sur le montant de la prime pour afficher le détail du devis");
            Entity.Dico.SetValue("FR-DOWNLOAD_IFT", "Télécharger les conditions générales du contrat");

            Entity.Dico.SetValue("FR-COPY_TRIP_PRICE_PER_PAX", "Cliquer pour copier le prix sélectionné aux autres passagers");
            Entity.Dico.SetValue("FR-LATEST_UPDATES", "Mises à jour");
            // Second long French e-mail, built like EMAIL_TRAINING_TO_AGENCY from \n-terminated
            // pieces joined with +. Its signature starts with Support technique where the first
            // French e-mail uses Technical Support.
            Entity.Dico.SetValue("FR-EMAIL_API_AGENT_NOT_ACCREDITED", "Bonjour,\n" +
                                                                "\n" +
                                                                "Nous vous remercions d'avoir téléchargé l'application DORVAREX Smartpoint Pluggin.\n" +
                                                                "\n" +
                                                                "Votre accréditation à vendre des produits d'assurance est en cours de traitement.\n" +
                                                                "\n" +
                                                                "Si vous travaillez dèjà avec une compagnie d'assurance, merci de nous le signaler afin que nous puissions mettre en priorité ses produits à votre disposition.\n" +
                                                                "\n" +
                                                                "Nous restons bien entendu à votre disposition si vous avez besoin d'aide.\n" +
                                                                "\n" +
                                                                "Bien cordialement.\n" +
                                                                "\n" +
                                                                "Support technique\n" +
                                                                "Travel Cover Services\n" +
                                                                "1 rue Exemple\n" +
                                                                "00000 VILLE\n" +
                                                                "Tel. : 33 (0)1 00 00 00 00\n" +
                                                                "email : support@helpdesk.example\n");

            // From here the ICS values are English phrases, still identical across the three
            // blocks for the same field. FR-ICS NUMERO DE TELEPHONE DU PASSAGER, EN-ICS PASSENGER
            // PHONE NUMBER and ES-ICS NUMERO DE TELEFONO DEL PASAJERO all give PASSENGER PHONE
            // NUMBER.
            Entity.Dico.SetValue("FR-ICS NATIONALITY", "NATIONALITY");
            Entity.Dico.SetValue("FR-ICS PASSPORT/ID DELIVERY DATE", "PASSPORT/ID DELIVERY DATE");
            Entity.Dico.SetValue("FR-ICS PASSPORT/ID EXPIRATION DATE", "PASSPORT/ID EXPIRATION DATE");
            Entity.Dico.SetValue("FR-ICS NUMERO DE TELEPHONE DU PASSAGER", "PASSENGER PHONE NUMBER");
            // This key already holds ADRESSE E-MAIL DU PASSAGER from the ICS group above. Here it
            // receives PASSENGER EMAIL ADDRESS, the value that EN-ICS PASSENGER EMAIL ADDRESS and
            // ES-ICS DIRECCION E-MAIL DEL PASAJERO also carry. Which French value remains depends
            // on how SetValue handles a key it already has.
            Entity.Dico.SetValue("FR-ICS ADRESSE E-MAIL DU PASSAGER", "PASSENGER EMAIL ADDRESS");
            // Written in capitals like the other confirmations, but with no token.
            Entity.Dico.SetValue("FR-POLICY_PER_PAX_CREATED", "UN CONTRAT A ETE ENVOYE PAR EMAIL A CHAQUE PASSAGER");
            Entity.Dico.SetValue("FR-REPORT_SALES_COMPANY", "Sélectionner un assureur");
            // FILE_FORMAT ends with a colon in every language, preceded by a space in French and
            // Spanish (Format de fichier :, Formato de archivo :) and with no space in English.
            Entity.Dico.SetValue("FR-FILE_FORMAT", "Format de fichier :");

            Entity.Dico.SetValue("FR-MODIFY", "Modifier");
            // Three tokens, $numPolice, $numPNR and $newPNR, each appear once. A single \n places
            // the question on its own line, and the EN and ES versions keep the same tokens and
            // the same single break.
            Entity.Dico.SetValue("FR-MESSAGE_MODIFY_PNR_DISMATCHED", "Le contrat numéro $numPolice a été créé avec le PNR $numPNR.\nSouhaitez-vous poursuivre la modification avec le nouveau PNR $newPNR ?");
            Entity.Dico.SetValue("FR-MESSAGE_MODIFY_POLICY", "Souhaitez-vous modifier le contrat numéro $numPolice ?");
            Entity.Dico.SetValue("FR-POPUP_MODIFY_POLICY", "Modifier un contrat");
            Entity.Dico.SetValue("FR-MODIFY_MESSAGE_CONFIRMATION", "Vous êtes sur le point de modifier le contrat numéro $numPolice.\nVoulez-vous continuer ?");
            // These two values mirror the creation confirmations above. They are uppercase text
            // with the same $numpolice token, and the sent variant also carries $email.
            Entity.Dico.SetValue("FR-POLICY_MODIFIED_AUTOMATICALY_SENT", "LE CONTRAT N°$numpolice A ETE MODIFIE ET ENVOYE A $email.");
            Entity.Dico.SetValue("FR-POLICY_SUCCESSFULLY_MODIFIED", "LE CONTRAT N°$numpolice A ETE MODIFIE AVEC SUCCES.");

            // A short heading-style text. Its Spanish entry further down holds the same English
            // wording as the EN entry.
            Entity.Dico.SetValue("FR-EMAIL_OBJECT_AGENTCY_NOT_ACCREDITED", "Accréditation en cours de traitement");

            Entity.Dico.SetValue("FR-RELATION", "Lien");
            // ICS LIEN DE PARENTE maps to RELATIONSHIP, and EN-ICS RELATIONSHIP and ES-ICS
            // RELACION FAMILIAR give the same value.
            Entity.Dico.SetValue("FR-ICS LIEN DE PARENTE", "RELATIONSHIP");

            // A two-line header in the style of the column names above (Valeur\najoutée). In
            // English it reads Additional\nFees, and in Spanish Valor\nañadido.
            Entity.Dico.SetValue("FR-ADDITIONAL_FEES", "Valeur\najoutée");
            // $PNR_SEGMENT sits inside square brackets and has no closing dollar sign, unlike the
            // $NUMPOLICE$ style below. The brackets stay in the text around whatever value
            // replaces the token.
            Entity.Dico.SetValue("FR-PNR_FAILED", "Critères de tarification manquant.\nVérifiez les données contenues dans le segment [$PNR_SEGMENT].");
            Entity.Dico.SetValue("FR-ALL_COMPANIES", "Toutes les compagnies");
            Entity.Dico.SetValue("FR-ALL_AGENT_CODES", "Tous les codes agent");
            Entity.Dico.SetValue("FR-TRAVEL_DATE", "Date du voyage");
            Entity.Dico.SetValue("FR-NATIONALITY", "Nationalité");

            // PNR_NUMBER holds PNR n° in all three blocks, unchanged by language.
            Entity.Dico.SetValue("FR-PNR_NUMBER", "PNR n°");

            Entity.Dico.SetValue("FR-FUNCTION_UNAVAILABLE", "Cette fonction n'est pas disponible avec la version d'essai.");
            // SEND_CANCEL_BY_EMAIL and CONFIRM_CANCEL_BY_EMAIL use tokens wrapped in dollar signs
            // on both sides ($NUMPOLICE$, $COMPANY$), a separate naming style from $numPolice. A
            // replacement written for one style does not match the other. The first text also
            // quotes the [Forcer l'annulation] option by its label.
            Entity.Dico.SetValue("FR-SEND_CANCEL_BY_EMAIL", "Une demande d'annulation du contrat numéro $NUMPOLICE$ a été envoyée à $COMPANY$.\nEssayez ultérieurement avec l'option [Forcer l'annulation] dès réception de la confirmation par email.");
            Entity.Dico.SetValue("FR-CONFIRM_CANCEL_BY_EMAIL", "Avez-vous reçu par email de la part de $COMPANY$ l'autorisation d'annuler le contrat numéro $NUMPOLICE$ ?");

            Entity.Dico.SetValue("FR-ICS ADRESSE E-MAIL DU SOUSCRIPTEUR", "E-MAIL ADDRESS OF SUBSCRIBER");
            Entity.Dico.SetValue("FR-BAD_FORMAT", "MAUVAIS FORMAT");

            // COUNTRY_OF_RESIDENCE is the short label Résidence. Its ICS entry maps to COUNTRY OF
            // RESIDENCE, as EN-ICS COUNTRY OF RESIDENCE and ES-ICS PAIS DE RESIDENCIA do.
            Entity.Dico.SetValue("FR-COUNTRY_OF_RESIDENCE", "Résidence");
            Entity.Dico.SetValue("FR-ICS PAYS DE RESIDENCE", "COUNTRY OF RESIDENCE");

            Entity.Dico.SetValue("FR-TAS_LINK", "Cliquez ici pour souscrire une assurance sans PNR");
            Entity.Dico.SetValue("FR-TAS_RECEIVE_LINK", "Recevez le lien par email");

            Entity.Dico.SetValue("FR-INCORRECT_VALUE", "Valeur incorrecte");

            // RESEND_DEEPLINK and PROMPT_RESEND_DEEPLINK carry the dollar-wrapped $SUBSCRIBER$
            // token; DEEPLINK_SENT has no token.
            Entity.Dico.SetValue("FR-SEND_DEEPLINK", "Envoyer un email à votre client");
            Entity.Dico.SetValue("FR-DEEPLINK_SENT", "Les options de l'assurance voyage ont été envoyées à chaque passager. Vérifier votre tableau de bord.");
            Entity.Dico.SetValue("FR-RESEND_DEEPLINK", "Les options de l'assurance voyage ont été renvoyées à $SUBSCRIBER$ pour validation.");

            // PRIME_NET and GROSSPREMIUM are the longer labels for the net and total premium.
            // PRIME and REVENU above hold the short column words Prime and Comm.
            Entity.Dico.SetValue("FR-PRIME_NET", "Montant net de la prime d'assurance");
            Entity.Dico.SetValue("FR-GROSSPREMIUM", "Montant total de la prime");
            

            Entity.Dico.SetValue("FR-PROMPT_RESEND_DEEPLINK", "Renvoyer les options de l'assurance voyage à $SUBSCRIBER$ :");
            Entity.Dico.SetValue("FR-SEND_DEEPLINK_MISSING_PNR_NUMBER", "Vous devez d'abord enregistrer le PNR avant d'envoyer le lien par email au client.");

            // $NUM_POLICE$ is another spelling of a policy-number token, with an underscore and
            // dollar signs on both sides. $numPolice, $numpolice and $NUMPOLICE$ in other keys are
            // different strings, so each key is filled only through the exact token it contains.
            Entity.Dico.SetValue("FR-UPDATEPNR", "Enregister la police d'assurance $NUM_POLICE$ dans votre backoffice");
            // This value ends with three full stops, not the single ellipsis character used in
            // PERFORMING_SEARCH.
            Entity.Dico.SetValue("FR-UPDATEPNR_PROCESSING", "Mise à jour en cours...");
            Entity.Dico.SetValue("FR-CLSOE_PNR", "Enregistrer le PNR automatiquement");

            // The DOWNLOAD_ text ends with a space, and ICI holds the single word ici, so the two
            // read as one sentence when ICI is placed right after it. $VERSION$ is the only token.
            Entity.Dico.SetValue("FR-DOWNLOAD_DORVAREX", "Veuillez télécharger la dernière version $VERSION$ en cliquant ");
            Entity.Dico.SetValue("FR-ICI", "ici");






            // ANGLAIS
            ///////////////////////////////
            Entity.Dico.SetValue("EN-LANGUE", "Original language");
            // English block, following the identifier list of the French block. The values are
            // translations but not always literal ones: EN-CONTRAT is Voucher, and EN-CONFIRM is
            // Booking, the same text as EN-BOOKING.
            Entity.Dico.SetValue("EN-PAYS", "Country");
            Entity.Dico.SetValue("EN-CODE_AGENCE", "Agency code");
            Entity.Dico.SetValue("EN-CODEAGENT", "Agent code");
            Entity.Dico.SetValue("EN-TRAINING_MODE", "Training mode");
            Entity.Dico.SetValue("EN-MON_PROFIL", "My profile");
            Entity.Dico.SetValue("EN-DASHBOARD", "Dashboard");
            Entity.Dico.SetValue("EN-ASSURANCE", "Insurance");
            Entity.Dico.SetValue("EN-INFORMATIONS", "Informations");
            Entity.Dico.SetValue("EN-CONTRAT", "Voucher");
            Entity.Dico.SetValue("EN-ASSURANCE_PROPOSEE", "QUOTATIONS");
            Entity.Dico.SetValue("EN-PRODUCTS_LIST", "Get a new quotation");
            Entity.Dico.SetValue("EN-COMPAGNIE", "Select an insurance company");
            Entity.Dico.SetValue("EN-INSURANCE_PRODUCTS", "Insurance products");
            Entity.Dico.SetValue("EN-COMMISSON", "Commission");
            Entity.Dico.SetValue("EN-REDUCTION_CODE", "Reduction code");
            Entity.Dico.SetValue("EN-EXTENSION", "Extension(s)");
            Entity.Dico.SetValue("EN-GET_PRICE", "Get a price");
            Entity.Dico.SetValue("EN-IFT", "Policy terms and conditions");
            Entity.Dico.SetValue("EN-USER_GUIDE", "User guide");
            Entity.Dico.SetValue("EN-CONTACT_US", "Contact us");
            Entity.Dico.SetValue("EN-WEB_STIE", "Web Site");

            Entity.Dico.SetValue("EN-BOOKING", "Booking");
            Entity.Dico.SetValue("EN-BOOKING_CONFIRM", "Are you sure you want to create the contract?");
            // Same two-line layout as the French error, with the support contact written out again
            // after the \n.
            Entity.Dico.SetValue("EN-WEB_SERVICE_XBE_KO", "Internal error, please try again later.\nYou can also contact the technical support at support@helpdesk.example.");

            Entity.Dico.SetValue("EN-ENREGISTRER", "Save");
            Entity.Dico.SetValue("EN-RETOUR", "Back");

            Entity.Dico.SetValue("EN-LICENCE_AGREEMENT", "Licence agreement");
            Entity.Dico.SetValue("EN-AGREE", "Install");
            Entity.Dico.SetValue("EN-DISAGREE", "Try");

            Entity.Dico.SetValue("EN-ENVOYER_EMAIL", "Send an email");
            Entity.Dico.SetValue("EN-ENVOYER", "Send");
            Entity.Dico.SetValue("EN-VOTRE_ADRESSE_EMAIL", "Your email address");
            Entity.Dico.SetValue("EN-EMAIL_OBJET", "Object:");
            Entity.Dico.SetValue("EN-A_DESTINATAIRE", "To");
            Entity.Dico.SetValue("EN-EMAIL_CC", "Cc");
            Entity.Dico.SetValue("EN-ENVOYER_CONTRAT", "Send contract");
            Entity.Dico.SetValue("EN-ENVOYER_DEVIS", "Send quotation");
            Entity.Dico.SetValue("EN-DEVISE", "Currency");
            Entity.Dico.SetValue("EN-ADRESSE_EMAIL", "Email");
            Entity.Dico.SetValue("EN-SEPARATEUR_DECIMAL", "Decimal point");
            Entity.Dico.SetValue("EN-BOOKING_CONFIRM_POPUPTITLE", "Create contract");
            Entity.Dico.SetValue("EN-BOUTON_OUI", "Yes");
            Entity.Dico.SetValue("EN-BOUTON_NON", "No");
            Entity.Dico.SetValue("EN-BOUTON_VALIDER", "Apply");
            Entity.Dico.SetValue("EN-BOUTON_ANNULER", "Cancel");
            Entity.Dico.SetValue("EN-MESSAGE_CONFIRMATION", "Do you want to create the contract ?");

            // English subjects keep the [$pdt] token and the trailing N° of the French ones, so
            // the same token and the same ending appear whichever prefix is used.
            Entity.Dico.SetValue("EN-OBJET_MAIL_CONTRAT", "your insurance policy [$pdt] N°");
            Entity.Dico.SetValue("EN-OBJET_MAIL_DEVIS", "your insurance quotation [$pdt] N°");
            Entity.Dico.SetValue("EN-MESSAGE_MAIL_CONTRAT", "Please find attached your insurance policy [$pdt] number $num.");
            Entity.Dico.SetValue("EN-MESSAGE_MAIL_DEVIS", "Please find attached your insurance quotation [$pdt] number $num.");
            Entity.Dico.SetValue("EN-MESSAGE_MAIL_CONTRAT_IF", "Please find attached your insurance policy [$pdt] number $num and the general terms.");
            Entity.Dico.SetValue("EN-MESSAGE_MAIL_DEVIS_IF", "Please find attached your insurance quotation [$pdt] number $num and the general terms.");
            Entity.Dico.SetValue("EN-AGENCE", "Agency");
            Entity.Dico.SetValue("EN-STATUS_EMAIL", "Sending failed, check the data and try again.");
            Entity.Dico.SetValue("EN-LICENCE_AGREEMENT_STATUS", "You're using a trial version. First you must accept the licence agreement to book insurance policies in production.");
            Entity.Dico.SetValue("EN-STATUS_PROFILE_ERROR", "Saving failed, check the data entered.");
            Entity.Dico.SetValue("EN-STATUS_PROFILE_OK", "Please restart the application.");
            Entity.Dico.SetValue("EN-MESSAGE_LICENCE", "Please read the following licence agreement. You must accept the terms of this agreement before starting to sell insurance policies in  production. The trial version does not allow you to sell contracts in production.");

            Entity.Dico.SetValue("EN-LANGUE_UTILISEE", "Language used");
            Entity.Dico.SetValue("EN-LIBELLE_LANGUE", "ENGLISH");

            Entity.Dico.SetValue("EN-ACCESS_CODE", "Licence key");
            Entity.Dico.SetValue("EN-ASK_FOR_LICECNE_KEY", "Ask for it");
            Entity.Dico.SetValue("EN-EMAIL_LICENCE_KEY_MISSING", "Email address or licence key missing.");
            Entity.Dico.SetValue("EN-ERROR_LICENCE_KEY", "Uncorrect email address or licence key.");
            Entity.Dico.SetValue("EN-INVALID_EMAIL_ADDRESS", "Invalid email address.");
            Entity.Dico.SetValue("EN-ASK_FOR_LICECNE_KEY_FAILED", "Your request has failed, please try again.");
            Entity.Dico.SetValue("EN-EMAIL_ADDRESS_MISSING", "Enter your email address.");
            Entity.Dico.SetValue("EN-CHECK_YOUR_MAILBOX", "Please check your mailbox including the spam folder.");
            Entity.Dico.SetValue("EN-AGENCY_NOT_ACCREDITED", "Accreditation is processing… Try again later.");

            Entity.Dico.SetValue("EN-CONFIRM", "Booking");
            Entity.Dico.SetValue("EN-DOWNLOAD", "Download");
            Entity.Dico.SetValue("EN-LAST_POLICY_SUBSCRIBED", "Last policy subscribed");
            // English pieces of the last-policy sentence (The last policy you have sold within /
            // the number $numPolice can be / downloaded / or sent by). LINE_2 and LINE_3 end with
            // the same trailing spaces as in French.
            Entity.Dico.SetValue("EN-MESSAGE_LINE_1", "The last policy you have sold within");
            Entity.Dico.SetValue("EN-MESSAGE_LINE_2", "the number $numPolice can be ");
            Entity.Dico.SetValue("EN-MESSAGE_BT_DOWNLOAD", "downloaded");
            Entity.Dico.SetValue("EN-MESSAGE_LINE_3", "or sent by ");

            Entity.Dico.SetValue("EN-SALES_REPORT", "Sales reports");
            Entity.Dico.SetValue("EN-FREQUENCY", "Sales");

            Entity.Dico.SetValue("EN-POLICY_RESEARCH", "Policy research");
            Entity.Dico.SetValue("EN-POLICY_NUMBER", "Policy number");
            Entity.Dico.SetValue("EN-SUBSCRIBER_NAME", "Subscriber name");
            Entity.Dico.SetValue("EN-SUBSCRIPTION_DATE", "Subscription date");
            Entity.Dico.SetValue("EN-SEARCH", "Search");
            Entity.Dico.SetValue("EN-CANCEL", "Cancel");
            Entity.Dico.SetValue("EN-STATUS", "State");

            // English column headers split once by \n, exactly where the French ones are split;
            // Company, Product and Date stay single words.
            Entity.Dico.SetValue("EN-NOM_COL_NUMPOLICY", "Policy\nnumber");
            Entity.Dico.SetValue("EN-NOM_COL_COMPANY", "Company");
            Entity.Dico.SetValue("EN-PRODUCT", "Product");
            Entity.Dico.SetValue("EN-NOM_COL_SUBSCRIBER_NAME", "Subscriber\nname");
            Entity.Dico.SetValue("EN-DATE", "Date");
            Entity.Dico.SetValue("EN-PREMIUM_AMOUNT", "Premium\namount");
            Entity.Dico.SetValue("EN-COMMISSION_AMOUNT", "Commission\namount");

            Entity.Dico.SetValue("EN-POLICY_NOT_CANCELLED", "The cancelation has failed.\nPlease try again with the option Force cancelation.");
            Entity.Dico.SetValue("EN-POPUP_CANCEL_POLICY", "Cancel a policy");
            Entity.Dico.SetValue("EN-MESSAGE_CANCEL_POLICY", "Do you want to cancel the contract number $numPolice ?");

            Entity.Dico.SetValue("EN-PASSENGER_TITLE", "Passenger(s)");
            Entity.Dico.SetValue("EN-GENRE", "Title");
            Entity.Dico.SetValue("EN-LASTNAME", "Lastname");
            Entity.Dico.SetValue("EN-FIRSTNAME", "Firstname");
            Entity.Dico.SetValue("EN-TRIP_PRICE", "Price");
            Entity.Dico.SetValue("EN-SUBSCRIBER_ADDRESS", "Subscriber address");
            Entity.Dico.SetValue("EN-PASSENGER_IS_SUBSCRIBER", "Do you want to select a passenger from the list ?");
            Entity.Dico.SetValue("EN-PASSENGER", "Passenger");
            Entity.Dico.SetValue("EN-ADRESSE", "Address");
            Entity.Dico.SetValue("EN-ZIP_CODE_CITY", "Zipcode/City");
            Entity.Dico.SetValue("EN-INFO_COMPLEMENTAIRE", "Complementary information");
            Entity.Dico.SetValue("EN-BENEFICIARY_NAME", "Beneficiary");
            Entity.Dico.SetValue("EN-REPLACING_PERSON", "Replacement");
            Entity.Dico.SetValue("EN-BABY_SITTER", "Children care");
            Entity.Dico.SetValue("EN-COMMENTS", "Comments");
            // The English PNR checklist items keep the leading asterisk and space of the French
            // ones, and EN-PNR_MESSAGE_INFO keeps the trailing \n, so they stack the same way.
            Entity.Dico.SetValue("EN-PNR_SEGMENT_NULL", "* PNR must contain at least one Segment (FLT, CAR, HTL).");
            Entity.Dico.SetValue("EN-PNR_PASSENGER_NULL", "* PNR must contain at least one Passenger.");
            Entity.Dico.SetValue("EN-PNR_ADDRESS_NULL", "* You have to define a Deliver Address.");
            Entity.Dico.SetValue("EN-PNR_MESSAGE_INFO", "Before sarting to sell an insurance policy:\n");
            Entity.Dico.SetValue("EN-QUOTATION", "Display quotation");
            Entity.Dico.SetValue("EN-POLICY_CANCELABLE", "valid policy");
            Entity.Dico.SetValue("EN-POLICY_NOT_CANCELABLE", "not cancellable and not alterable");
            Entity.Dico.SetValue("EN-POLICY_CANCELED", "policy cancelled");
            Entity.Dico.SetValue("EN-INVALID_DATE_BAD_FORMAT", "Iinvalid date or bad format");
            Entity.Dico.SetValue("EN-ANNULATION", "TRIP CANCELATION");
            Entity.Dico.SetValue("EN-ASSISTANCE", "MEDICAL ASSISTANCE, REPATRIATION");
            Entity.Dico.SetValue("EN-MULTIRISQUES", "MULTI-RISK");
            Entity.Dico.SetValue("EN-BAGAGES", "DAMAGED OR LOST LUGGAGE");
            Entity.Dico.SetValue("EN-PACKAGE", "BUSINESS, PACKAGE");
            Entity.Dico.SetValue("EN-PNR_TARIF_NULL", "* PNR must contain the trip price per passenger.");
            Entity.Dico.SetValue("EN-TYPE", "Type");
            Entity.Dico.SetValue("EN-UPDATE_PNR_FAILED", "Saving failed, check the data entered.");
            Entity.Dico.SetValue("EN-DASHBOARD_MESSAGE", "You have only access to your dashboard.");

            Entity.Dico.SetValue("EN-MESSAGE_CANCEL_PNR_DISMATCHED","You are going to cancel the contract number $numPolice.\nThe PNR $numPNR is not opened and won't be automaticaly updated.\nDo you want to continue ?");
            Entity.Dico.SetValue("EN-POUR", " for");
            Entity.Dico.SetValue("EN-PNR_NUM_DOES_NOT_EXIST", "You need to save first the PNR before to be able to book an insurance policy.");

            Entity.Dico.SetValue("EN-REFRESH", "Refresh");
            Entity.Dico.SetValue("EN-AGENCY_REVENUE", "Commission amount");

            Entity.Dico.SetValue("EN-SALES_REPORT_CUSTOMIZE", "Customize");
            Entity.Dico.SetValue("EN-SALES_REPORT_MONTHLY", "Monthly");
            Entity.Dico.SetValue("EN-DATE_DEBUT", "Start");
            Entity.Dico.SetValue("EN-DATE_FIN", "End");
            Entity.Dico.SetValue("EN-MONTH", "Month");
            Entity.Dico.SetValue("EN-YEAR", "Year");
            Entity.Dico.SetValue("EN-THE_FILE_MESSAGE", "the file");
            Entity.Dico.SetValue("EN-YOU_CAN_DWL_MESSAGE", "You can");
            Entity.Dico.SetValue("EN-ALL", "All");
            Entity.Dico.SetValue("EN-OR_SEND_IT", "or send it by");
            Entity.Dico.SetValue("EN-DAYS_OVER_365", "Number of days cannot be over 365");
            Entity.Dico.SetValue("EN-END_DATE_UNDER_START_DATE", "End date cannot be under start date");
            Entity.Dico.SetValue("EN-NO_DATA_FOUND", "No data found");

            Entity.Dico.SetValue("EN-SEND_SALES_REPORT", "Send sales report");

            // The English subject and body use the same $dateDebut and $dateFin tokens as the
            // French ones, each once and in from-then-to order.
            Entity.Dico.SetValue("EN-OBJET_MAIL_SALES_REPORT", "Sales reports from $dateDebut to $dateFin");
            Entity.Dico.SetValue("EN-BODY_MAIL_SALES_REPORT", "Please find attached your sales reports from $dateDebut to $dateFin.");

            Entity.Dico.SetValue("EN-PERFORMING_SEARCH", "Performing search…");
            Entity.Dico.SetValue("EN-AMOUNT_FLT", "Total amount for $nbPax passenger(s)");
            Entity.Dico.SetValue("EN-AMOUNT_CAR", "Car");
            Entity.Dico.SetValue("EN-AMOUNT_HTL", "Hotel");
            Entity.Dico.SetValue("EN-TOTAL_TRIP_PRICE", "Total trip price");
            Entity.Dico.SetValue("EN-AMOUNT_CRU", "Cruise");
            Entity.Dico.SetValue("EN-TOTAL_TRIP_PRICE_INS_INCL", "TT INCL. INS.");
            Entity.Dico.SetValue("EN-FORCER_ANNULATION", "Force cancellation");
            Entity.Dico.SetValue("EN-PRIME", "Pemium");
            Entity.Dico.SetValue("EN-REVENU", "Comm.");
            Entity.Dico.SetValue("EN-CODE_REDUCTION_FAMILLE", "Family");

            Entity.Dico.SetValue("EN-MESSAGE_CONFIRMATION_TRAINING", "The training mode is activated.\nThe insurance policy won't be reflected in production.");
            Entity.Dico.SetValue("EN-PRACTICE_TRAINING_ONLY", "You can access to this product only in training mode.\nGo back to the [Insurance] tab then check the box [Training mode] to continue your test.");

            Entity.Dico.SetValue("EN-TAUX_COMMISSION", "Change insurance premium amount");
            Entity.Dico.SetValue("EN-SAISIR_TAUX_COMMISSION", "Please enter the insurance premium amount");

            // English training e-mail, assembled the same way as the French one. The ES block
            // stores this same English text under ES-EMAIL_TRAINING_TO_AGENCY.
            Entity.Dico.SetValue("EN-EMAIL_TRAINING_TO_AGENCY", "Dear customer,\n" +
                                                                "\n" +
                                                                "Thank you for your interest and downloading DORVAREX Smartpoint Plugin for Travelport Smartpoint.\n" +
                                                                "\n" +
                                                                "For the moment, you'll have only access to testing products in order to learning how to use the application.\n" +
                                                                "\n" +
                                                                "We'll keep you informed as soon as you have been licensed to sell products for an insurance provider.\n" +
                                                                "\n" +
                                                                "Don’t hesitate to contact the technical support for any further information.\n" +
                                                                "\n" +
                                                                "Best regards.\n" +
                                                                "\n" +
                                                                "Technical Support\n" +
                                                                "Travel Cover Services\n" +
                                                                "1 rue Exemple\n" +
                                                                "00000 VILLE\n" +
                                                                "Tel. : 33 (0)1 00 00 00 00\n" +
                                                                "email : support@helpdesk.example\n");

            // English ICS labels map to the same underscore codes as the French group. EN-ICS
            // SUBSCRIBER ADRESS and FR-ICS ADRESSE SOUSCRIPTEUR both give ADR_SOUSCR, and EN-ICS
            // SUBSCRIBER NAME and FR-ICS NOM SOUSCRIPTEUR both give NOM_SOUSCR.
            Entity.Dico.SetValue("EN-ICS SUBSCRIBER ADRESS", "ADR_SOUSCR");
            // EN-ICS BENEFICIARY NAME, REPLACING PERSON, BABY SITTER and SUP. INFORMATION are
            // written again in the next ICS group with spaced French values. The outcome of this
            // double write depends on SetValue, just as it does in the French block.
            Entity.Dico.SetValue("EN-ICS BENEFICIARY NAME", "NOM_BENEF");
            Entity.Dico.SetValue("EN-ICS REPLACING PERSON", "REMPLACANT");
            Entity.Dico.SetValue("EN-ICS BABY SITTER", "GARDE_ENF");
            Entity.Dico.SetValue("EN-ICS SUP. INFORMATION", "INFO_SUP");
            Entity.Dico.SetValue("EN-ICS SUBSCRIBER NAME", "NOM_SOUSCR");
            Entity.Dico.SetValue("EN-MANDATORY_INFORMATION", "Please complete mandatory information");

            Entity.Dico.SetValue("EN-HELP_TRAINING", "Check this box if you want to train using the interface.\nThe policy is not reflected in production.");

            Entity.Dico.SetValue("EN-GROUP_NAME", "Group name");
            Entity.Dico.SetValue("EN-HELP_GROUP", "Check this box if you want to book a group policy.\nYou'll have access to group fares.\n" +
                                                   "At least 10 passengers are required and a group is identified by a name.\n" +
                                                   "The group policies will be also listed in the dashboard.");
            Entity.Dico.SetValue("EN-GROUP_OPTION", "Group fares");

            Entity.Dico.SetValue("EN-GROUP_NAME_EMPTY", "Please enter a group name.");
            Entity.Dico.SetValue("EN-SELCECT_EXTENSION", "Please select at least one extension in the list.");
            Entity.Dico.SetValue("EN-GROUP_FARES_NOT_AVAILABLE", "There are no group fares available currently.");

            // The English confirmations keep the $numpolice and $email tokens of the French
            // versions. EMAIL_AUTOMATICALY_SENT calls the document a voucher, while
            // POLICY_SUCCESSFULLY_CREATED calls it a policy.
            Entity.Dico.SetValue("EN-EMAIL_AUTOMATICALY_SENT", "THE VOUCHER N°$numpolice HAS BEEN SUCCESSFULLY SENT TO $email.");
            Entity.Dico.SetValue("EN-POLICY_SUCCESSFULLY_CREATED", "THE POLICY N°$numpolice HAS BEEN CREATED.");
            Entity.Dico.SetValue("EN-EMAIL_SUCCESSFULLY_SENT", "THE EMAIL HAS BEEN SUCCESSFULLY SENT TO $email.");
            Entity.Dico.SetValue("EN-ETAT_REGION_SUBSCRIBER", "State/Region");

            // These English-labelled ICS keys carry French values (CODE PAYS DU SOUSCRIPTEUR,
            // ETAT) identical to those of the French block, because in this scheme the value is
            // the part shared by all languages.
            Entity.Dico.SetValue("EN-ICS SUBSCRIBER COUNTRY CODE", "CODE PAYS DU SOUSCRIPTEUR");
            Entity.Dico.SetValue("EN-ICS STATE", "ETAT");
            Entity.Dico.SetValue("EN-ICS BENEFICIARY NAME", "NOM DU BENEFICIAIRE");
            Entity.Dico.SetValue("EN-ICS REPLACING PERSON", "REMPLACANT PROFESSIONNEL");
            Entity.Dico.SetValue("EN-ICS BABY SITTER", "GARDE ENFANTS");
            Entity.Dico.SetValue("EN-ICS SUP. INFORMATION", "INFORMATION SUP.");
            Entity.Dico.SetValue("EN-ICS E-MAIL ADDRESS OF PASSENGER", "ADRESSE E-MAIL DU PASSAGER");

            Entity.Dico.SetValue("EN-FORM_OF_PAYMENT", "Form of payment");
            Entity.Dico.SetValue("EN-FORM_PAYMENT", "Form");
            Entity.Dico.SetValue("EN-TYPE_CARTE_DE_CREDIT", "Type");
            Entity.Dico.SetValue("EN-NUMERO_CARTE_DE_CREDIT", "Number");
            Entity.Dico.SetValue("EN-DATE_EXPIRATION_CARTE", "Expiration");
            Entity.Dico.SetValue("EN-CODE_CVV", "Secret code");
            Entity.Dico.SetValue("EN-TITULAIRE_CARTE_PAIEMENT", "Cardholder");
            Entity.Dico.SetValue("EN-DOCUMENT_IDENTITE", "Document");
            Entity.Dico.SetValue("EN-NUMERO_DOCUMENT_ID", "Number");
            Entity.Dico.SetValue("EN-DATE_NAISS_PASSAGER", "Birthdate");
            Entity.Dico.SetValue("EN-DATE_EXPIRATION_DOCUMENT", "Expiration");
            Entity.Dico.SetValue("EN-DATE_EMISSION_DOCUMENT", "Delivery");
            Entity.Dico.SetValue("EN-INFO_BULLE_TYPE_DOCUMENT", "Document type");
            Entity.Dico.SetValue("EN-INFO_BULLE_DATE_NAISS", "Birthdate: dd/mm/yyyy");
            Entity.Dico.SetValue("EN-INFO_BULLE_PAYS_EMISSION", "Delivery country");
            Entity.Dico.SetValue("EN-INFO_BULLE_DATE_EMISSION", "Delivery date: dd/mm/yy");
            Entity.Dico.SetValue("EN-INFO_BULLE_DATE_EXPERATION", "Expiration date: dd/mm/yy");
            Entity.Dico.SetValue("EN-INFO_BULLE_DATE_EXPERATION_CC", "Expiration date: mm/yy");

            Entity.Dico.SetValue("EN-TEL_URGENCE", "Phone");
            Entity.Dico.SetValue("EN-ICS EMERGENCY PHONE NUMBER", "TEL. URGENCE");

            Entity.Dico.SetValue("EN-INVALID_EXPIRATION_DATE_CC", "Your credit card has expired or the date is uncorrect.");
            Entity.Dico.SetValue("EN-INVALID_CREDIT_CARD_NUMBER", "Invalid credit card number.");

            // English labels for the payment, document-type and birth-date ICS fields. EN-ICS
            // DOCUMENT TYPE / PAX is also the label the Spanish block uses, so those two keys
            // differ only by prefix.
            Entity.Dico.SetValue("EN-ICS PAYMENT FORM ID", "FORME DE PAIEMENT (ID)");
            Entity.Dico.SetValue("EN-ICS DOCUMENT TYPE / PAX", "TYPE DE DOCUMENT / PASSAGER");
            Entity.Dico.SetValue("EN-ICS PASSENGER DATE OF BIRTH", "DATE NAIS. PASSAGER");

            Entity.Dico.SetValue("EN-INVALID_EXPIRATION_DATE_DOC", "The expiration date has passed or is uncorrect.");
            Entity.Dico.SetValue("EN-INVALID_DATE", "Invalid date.");

            // EN-APPRAISAL_NUMBER is Appraisal N°. Both ICS entries right after it keep the French
            // values shared with the other blocks.
            Entity.Dico.SetValue("EN-APPRAISAL_NUMBER", "Appraisal N°");
            Entity.Dico.SetValue("EN-ICS APPRAISAL NUMBERS", "NUMERO D AUTORISATION");
            Entity.Dico.SetValue("EN-ICS CVV CODE", "CODE CVV");

            Entity.Dico.SetValue("EN-DISABLE", "Disabled");

            Entity.Dico.SetValue("EN-AIS", "Commercial information");
            Entity.Dico.SetValue("EN-PRIVACY_NOTICE", "Privacy Notice");

            Entity.Dico.SetValue("EN-PRODUCT_UNAVAILABLE", "Products unavailable. Please try again later.");

            Entity.Dico.SetValue("EN-SMARTSHOPPING_TIPS", "Click on the premium amount to see the detailed quotation");
            Entity.Dico.SetValue("EN-DOWNLOAD_IFT", "Download policy terms and conditions");

            Entity.Dico.SetValue("EN-COPY_TRIP_PRICE_PER_PAX", "Click to copy the selected price to the other passengers");
            Entity.Dico.SetValue("EN-LATEST_UPDATES", "Latest updates");
            // English accreditation e-mail. ES-EMAIL_API_AGENT_NOT_ACCREDITED holds the same
            // English text, whereas the French version is a separate letter written in French.
            Entity.Dico.SetValue("EN-EMAIL_API_AGENT_NOT_ACCREDITED", "Dear customer,\n" +
                                                                "\n" +
                                                                "Thank you for your interest and downloading DORVAREX Smartpoint Plugin for Travelport Smartpoint.\n" +
                                                                "\n" +
                                                                "Your accreditation to sell insurance products is currently processing.\n" +
                                                                "\n" +
                                                                "If you are already working with an insurance provider, please let us know so that we can make as a priority its products available for sale.\n" +
                                                                "\n" +
                                                                "Don’t hesitate to contact the technical support for any further information.\n" +
                                                                "\n" +
                                                                "Best regards.\n" +
                                                                "\n" +
                                                                "Technical Support\n" +
                                                                "Travel Cover Services\n" +
                                                                "1 rue Exemple\n" +
                                                                "00000 VILLE\n" +
                                                                "Tel. : 33 (0)1 00 00 00 00\n" +
                                                                "email : support@helpdesk.example\n");

            // English ICS entries with English values. EN-ICS PASSENGER EMAIL ADDRESS is a
            // separate key from EN-ICS E-MAIL ADDRESS OF PASSENGER above, so for English the two
            // passenger e-mail values are written under two keys.
            Entity.Dico.SetValue("EN-ICS NATIONALITY", "NATIONALITY");
            Entity.Dico.SetValue("EN-ICS PASSPORT/ID DELIVERY DATE", "PASSPORT/ID DELIVERY DATE");
            Entity.Dico.SetValue("EN-ICS PASSPORT/ID EXPIRATION DATE", "PASSPORT/ID EXPIRATION DATE");
            Entity.Dico.SetValue("EN-ICS PASSENGER PHONE NUMBER", "PASSENGER PHONE NUMBER");
            Entity.Dico.SetValue("EN-ICS PASSENGER EMAIL ADDRESS", "PASSENGER EMAIL ADDRESS");
            Entity.Dico.SetValue("EN-POLICY_PER_PAX_CREATED", "AN INSURANCE POLICY HAS BEEN SENT BY EMAIL TO EACH PASSENGER");
            Entity.Dico.SetValue("EN-REPORT_SALES_COMPANY", "Select an insurer");
            Entity.Dico.SetValue("EN-FILE_FORMAT", "File format:");

            Entity.Dico.SetValue("EN-MODIFY", "Modify");
            // English version of the modify confirmation, with the same three tokens $numPolice,
            // $numPNR and $newPNR and one \n before the question.
            Entity.Dico.SetValue("EN-MESSAGE_MODIFY_PNR_DISMATCHED", "The insurance police number $numPolice has been created with the PNR $numPNR.\nDo you wish to proceed the modification with the new PNR $newPNR ?");
            Entity.Dico.SetValue("EN-MESSAGE_MODIFY_POLICY", "Do you want to modify the contract number $numPolice ?");
            Entity.Dico.SetValue("EN-POPUP_MODIFY_POLICY", "Modify contract");
            Entity.Dico.SetValue("EN-MODIFY_MESSAGE_CONFIRMATION", "You are going to modify the contratct number $numPolice.\nDo you wish to continue ?");
            Entity.Dico.SetValue("EN-POLICY_MODIFIED_AUTOMATICALY_SENT", "THE POLICY N°$numpolice HAS BEEN MODIFIED AND SENT TO $email. ");
            Entity.Dico.SetValue("EN-POLICY_SUCCESSFULLY_MODIFIED", "THE POLICY N°$numpolice HAS BEEN SUCCESSFULLY MODIFIED.");

            Entity.Dico.SetValue("EN-EMAIL_OBJECT_AGENTCY_NOT_ACCREDITED", "Accreditation is processing");

            Entity.Dico.SetValue("EN-RELATION", "Relation");
            Entity.Dico.SetValue("EN-ICS RELATIONSHIP", "RELATIONSHIP");

            Entity.Dico.SetValue("EN-ADDITIONAL_FEES", "Additional\nFees");
            // EN-PNR_FAILED keeps [$PNR_SEGMENT] inside brackets and the \n after the first
            // sentence, as in French.
            Entity.Dico.SetValue("EN-PNR_FAILED", "Missing pricing criteria.\nPlease check data in PNR segment [$PNR_SEGMENT].");
            Entity.Dico.SetValue("EN-ALL_COMPANIES", "All compagnies");
            Entity.Dico.SetValue("EN-ALL_AGENT_CODES", "All agent codes");
            Entity.Dico.SetValue("EN-TRAVEL_DATE", "Travel date");
            Entity.Dico.SetValue("EN-NATIONALITY", "Nationality");

            Entity.Dico.SetValue("EN-PNR_NUMBER", "PNR n°");

            Entity.Dico.SetValue("EN-FUNCTION_UNAVAILABLE", "This function is unavailale on trial version.");
            // The English cancellation-by-mail texts keep the dollar-wrapped $NUMPOLICE$ and
            // $COMPANY$ tokens. They quote the option as [Force cancellation], the same words as
            // EN-FORCER_ANNULATION.
            Entity.Dico.SetValue("EN-SEND_CANCEL_BY_EMAIL", "A cancellation request for policy number $NUMPOLICE$ has been sent to $COMPANY$.\nPlease try again later with option [Force cancellation] as soon as you've received the confirmation by email.");
            Entity.Dico.SetValue("EN-CONFIRM_CANCEL_BY_EMAIL", "Did you receive by email from $COMPANY$ the approval to cancel the policy number $NUMPOLICE$? ");

            Entity.Dico.SetValue("EN-ICS E-MAIL ADDRESS OF SUBSCRIBER", "E-MAIL ADDRESS OF SUBSCRIBER");
            Entity.Dico.SetValue("EN-BAD_FORMAT", "BAD FORMAT");

            Entity.Dico.SetValue("EN-COUNTRY_OF_RESIDENCE", "Residence");
            Entity.Dico.SetValue("EN-ICS COUNTRY OF RESIDENCE", "COUNTRY OF RESIDENCE");

            Entity.Dico.SetValue("EN-TAS_LINK", "Click here to book an insurance without PNR");
            Entity.Dico.SetValue("EN-TAS_RECEIVE_LINK", "Receive the link by email");

            Entity.Dico.SetValue("EN-INCORRECT_VALUE", "Incorrect value");

            Entity.Dico.SetValue("EN-SEND_DEEPLINK", "Send an email to your customer");
            Entity.Dico.SetValue("EN-DEEPLINK_SENT", "The travel insurance buying options have been sent to each passenger. Please check your dashboard.");
            Entity.Dico.SetValue("EN-RESEND_DEEPLINK", "The travel insurance buying options have been resent to $SUBSCRIBER$ for approval.");
            
            Entity.Dico.SetValue("EN-PRIME_NET", "Net insurance premium");
            Entity.Dico.SetValue("EN-GROSSPREMIUM", "Total premium amount");
            

            Entity.Dico.SetValue("EN-PROMPT_RESEND_DEEPLINK", "Resend travel insurance buying options to $SUBSCRIBER$:");
            Entity.Dico.SetValue("EN-SEND_DEEPLINK_MISSING_PNR_NUMBER", "You need to save first the PNR before to send the link by email to the customer.");

            // $NUM_POLICE$ again, spelled as in FR-UPDATEPNR.
            Entity.Dico.SetValue("EN-UPDATEPNR", "Save the insurance policy $NUM_POLICE$ in your backoffice");
            Entity.Dico.SetValue("EN-UPDATEPNR_PROCESSING", "Update in progress...");
            Entity.Dico.SetValue("EN-CLSOE_PNR", "Save PNR automatically");


            // Ends with a space, as the French text does, so EN-ICI (here) can follow without a
            // separator. $VERSION$ is the only token.
            Entity.Dico.SetValue("EN-DOWNLOAD_DORVAREX", "Please download the latest version $VERSION$  by clicking ");
            Entity.Dico.SetValue("EN-ICI", "here");








            // ESPAGNOL
            ////////////////////////////
            Entity.Dico.SetValue("ES-LANGUE", "Idioma original");
            // Spanish block, with the same identifiers again. A few values here are English text
            // rather than Spanish: the two long e-mails and EMAIL_OBJECT_AGENTCY_NOT_ACCREDITED.
            Entity.Dico.SetValue("ES-PAYS", "País");
            Entity.Dico.SetValue("ES-CODE_AGENCE", "Código agencia");
            Entity.Dico.SetValue("ES-CODEAGENT", "Código agente");
            Entity.Dico.SetValue("ES-TRAINING_MODE", "Modo formación");
            Entity.Dico.SetValue("ES-MON_PROFIL", "Mi perfil");
            Entity.Dico.SetValue("ES-DASHBOARD", "Cuadro de mando");
            Entity.Dico.SetValue("ES-ASSURANCE", "Seguro");
            Entity.Dico.SetValue("ES-INFORMATIONS", "Información");
            Entity.Dico.SetValue("ES-CONTRAT", "Contrato");
            Entity.Dico.SetValue("ES-ASSURANCE_PROPOSEE", "PRESUPUESTOS");
            Entity.Dico.SetValue("ES-PRODUCTS_LIST", "Obtener un nuevo presupuesto");
            Entity.Dico.SetValue("ES-COMPAGNIE", "Seleccione una compañía de seguro");
            Entity.Dico.SetValue("ES-INSURANCE_PRODUCTS", "Productos de seguro");
            Entity.Dico.SetValue("ES-COMMISSON", "Comisión");
            Entity.Dico.SetValue("ES-REDUCTION_CODE", "Codigo reduccion");
            Entity.Dico.SetValue("ES-EXTENSION", "Extensión(s)");
            Entity.Dico.SetValue("ES-GET_PRICE", "Valorar");
            Entity.Dico.SetValue("ES-IFT", "Condiciones generales del contrato");
            Entity.Dico.SetValue("ES-USER_GUIDE", "Guía del usuario");
            Entity.Dico.SetValue("ES-CONTACT_US", "Contacto");
            Entity.Dico.SetValue("ES-WEB_STIE", "Sitio web");

            Entity.Dico.SetValue("ES-BOOKING", "Suscripción");
            Entity.Dico.SetValue("ES-BOOKING_CONFIRM", "¿Seguro que quieres continuar la creación del contrato?");
            Entity.Dico.SetValue("ES-WEB_SERVICE_XBE_KO", "Fallo interno, vuelve a intentarlo más tarde.\nPuede informar al soporte técnico por email support@helpdesk.example.");

            Entity.Dico.SetValue("ES-ENREGISTRER", "Registrar");
            Entity.Dico.SetValue("ES-RETOUR", "Regresar");

            Entity.Dico.SetValue("ES-LICENCE_AGREEMENT", "Contrato de licencia");
            Entity.Dico.SetValue("ES-AGREE", "Instalar");
            Entity.Dico.SetValue("ES-DISAGREE", "Probar");

            Entity.Dico.SetValue("ES-ENVOYER_EMAIL", "Enviar un correo electrónico");
            Entity.Dico.SetValue("ES-ENVOYER", "Enviar");
            Entity.Dico.SetValue("ES-VOTRE_ADRESSE_EMAIL", "Su dirección email");
            Entity.Dico.SetValue("ES-EMAIL_OBJET", "Asunto :");
            Entity.Dico.SetValue("ES-A_DESTINATAIRE", "Para");
            Entity.Dico.SetValue("ES-EMAIL_CC", "Cc");
            Entity.Dico.SetValue("ES-ENVOYER_CONTRAT", "Enviar el contrato");
            Entity.Dico.SetValue("ES-ENVOYER_DEVIS", "Enviar el presupuesto");
            Entity.Dico.SetValue("ES-DEVISE", "Moneda");
            Entity.Dico.SetValue("ES-ADRESSE_EMAIL", "Email");
            Entity.Dico.SetValue("ES-SEPARATEUR_DECIMAL", "Separador");
            Entity.Dico.SetValue("ES-BOOKING_CONFIRM_POPUPTITLE", "Crear un contrato");
            Entity.Dico.SetValue("ES-BOUTON_OUI", "Sí");
            Entity.Dico.SetValue("ES-BOUTON_NON", "No");
            Entity.Dico.SetValue("ES-BOUTON_VALIDER", "Validar");
            // ES-BOUTON_ANNULER is Cancelar while ES-CANCEL below is Anular; Spanish is the one
            // language where these two keys hold different words.
            Entity.Dico.SetValue("ES-BOUTON_ANNULER", "Cancelar");
            Entity.Dico.SetValue("ES-MESSAGE_CONFIRMATION", "¿Usted quiere crear el contrato?");

            Entity.Dico.SetValue("ES-OBJET_MAIL_CONTRAT", "su contrato de seguro [$pdt] N°");
            Entity.Dico.SetValue("ES-OBJET_MAIL_DEVIS", "su presupuesto de seguro [$pdt] N°");
            // Spanish mail bodies keep [$pdt] and $num, so the tokens to fill are the same in
            // every language.
            Entity.Dico.SetValue("ES-MESSAGE_MAIL_CONTRAT", "Adjunto a la presente su contrato de seguro [$pdt] numéro $num.");
            Entity.Dico.SetValue("ES-MESSAGE_MAIL_DEVIS", "Adjunto a la presente su presupuesto de seguro [$pdt] numéro $num.");
            Entity.Dico.SetValue("ES-MESSAGE_MAIL_CONTRAT_IF", "Adjunto a la presente su contrato de seguro [$pdt] numéro $num y las condiciones generales.");
            Entity.Dico.SetValue("ES-MESSAGE_MAIL_DEVIS_IF", "Adjunto a la presente su presupuesto de seguro [$pdt] numéro $num y las condiciones generales.");
            Entity.Dico.SetValue("ES-AGENCE", "Agencia");
            Entity.Dico.SetValue("ES-STATUS_EMAIL", "La transmisión ha fallado, comprobará las entradas y intentarlo de nuevo.");
            Entity.Dico.SetValue("ES-LICENCE_AGREEMENT_STATUS", "Esté utilizando una versión de prueba. Primero debe aceptarse el contrato de licencia para poder suscribir pólizas de seguros en modo productivo.");
            Entity.Dico.SetValue("ES-STATUS_PROFILE_ERROR", "Registro fallado, comprobará las entradas anotadas.");
            Entity.Dico.SetValue("ES-STATUS_PROFILE_OK", "Necesita reiniciar la aplicación.");
            Entity.Dico.SetValue("ES-MESSAGE_LICENCE", "Lea atentamente el Contrato de licencia siguiente. Debe aceptarse las condiciones antes de comenzar a suscribir pólizas de seguros en modo productivo. La version de prueba  no permite de suscribir pólizas de seguros en modo productivo.");

            Entity.Dico.SetValue("ES-LANGUE_UTILISEE", "Idioma utilizado");
            Entity.Dico.SetValue("ES-LIBELLE_LANGUE", "SPANISH");

            Entity.Dico.SetValue("ES-ACCESS_CODE", "Clave de licencia");
            Entity.Dico.SetValue("ES-ASK_FOR_LICECNE_KEY", "Pregunta por ella");
            Entity.Dico.SetValue("ES-EMAIL_LICENCE_KEY_MISSING", "Dirección email o clave de licencia ausente.");
            Entity.Dico.SetValue("ES-ERROR_LICENCE_KEY", "Dirección email o Clave de licencia incorrecto.");
            Entity.Dico.SetValue("ES-INVALID_EMAIL_ADDRESS", "Dirección email incorrecto.");
            Entity.Dico.SetValue("ES-ASK_FOR_LICECNE_KEY_FAILED", "Su solicitud tiene problemas, vuelve a intentarlo.");
            Entity.Dico.SetValue("ES-EMAIL_ADDRESS_MISSING", "Ingrese su dirección email.");
            Entity.Dico.SetValue("ES-CHECK_YOUR_MAILBOX", "Verifique su correo electrónico y carpeta de spam.");
            Entity.Dico.SetValue("ES-AGENCY_NOT_ACCREDITED", "Acreditación en curso… Vuelve a intentarlo más tarde.");

            Entity.Dico.SetValue("ES-CONFIRM", "Emitir");
            Entity.Dico.SetValue("ES-DOWNLOAD", "Descargar");
            Entity.Dico.SetValue("ES-LAST_POLICY_SUBSCRIBED", "Ultimo contrato suscrito");
            // Spanish pieces of the last-policy sentence, with trailing spaces on LINE_2 and
            // LINE_3 as in the other two languages.
            Entity.Dico.SetValue("ES-MESSAGE_LINE_1", "El último contrato suscrito con");
            Entity.Dico.SetValue("ES-MESSAGE_LINE_2", "el numéro $numPolice puede ser ");
            Entity.Dico.SetValue("ES-MESSAGE_BT_DOWNLOAD", "descargado");
            Entity.Dico.SetValue("ES-MESSAGE_LINE_3", "o enviado por ");

            Entity.Dico.SetValue("ES-SALES_REPORT", "Informe de ventas");
            Entity.Dico.SetValue("ES-FREQUENCY", "Ventas");

            Entity.Dico.SetValue("ES-POLICY_RESEARCH", "Buscar un contrato");
            Entity.Dico.SetValue("ES-POLICY_NUMBER", "Número de póliza");
            Entity.Dico.SetValue("ES-SUBSCRIBER_NAME", "Nombre del suscriptor");
            Entity.Dico.SetValue("ES-SUBSCRIPTION_DATE", "Fecha de suscripción");
            Entity.Dico.SetValue("ES-SEARCH", "Buscar");
            Entity.Dico.SetValue("ES-CANCEL", "Anular");
            Entity.Dico.SetValue("ES-STATUS", "Estado");

            // Spanish column headers with one \n each, split where the French and English headers
            // are split.
            Entity.Dico.SetValue("ES-NOM_COL_NUMPOLICY", "Número\npóliza");
            Entity.Dico.SetValue("ES-NOM_COL_COMPANY", "Compañía");
            Entity.Dico.SetValue("ES-PRODUCT", "Producto");
            Entity.Dico.SetValue("ES-NOM_COL_SUBSCRIBER_NAME", "Nombre\nsuscriptor");
            Entity.Dico.SetValue("ES-DATE", "Fecha");
            Entity.Dico.SetValue("ES-PREMIUM_AMOUNT", "Importe\nprima");
            Entity.Dico.SetValue("ES-COMMISSION_AMOUNT", "Importe\ncomisión");

            Entity.Dico.SetValue("ES-POLICY_NOT_CANCELLED", "La cancelación de la póliza no se realizó.\nVuelve a intentarlo con el modo Force anulación.");
            Entity.Dico.SetValue("ES-POPUP_CANCEL_POLICY", "Anular una póliza");
            Entity.Dico.SetValue("ES-MESSAGE_CANCEL_POLICY", "¿Usted quiere cancelar el contrato numéro $numPolice?");

            Entity.Dico.SetValue("ES-PASSENGER_TITLE", "Pasajero(s)");
            Entity.Dico.SetValue("ES-GENRE", "Título");
            Entity.Dico.SetValue("ES-LASTNAME", "Apellido");
            Entity.Dico.SetValue("ES-FIRSTNAME", "Nombre");
            Entity.Dico.SetValue("ES-TRIP_PRICE", "Precio");
            Entity.Dico.SetValue("ES-SUBSCRIBER_ADDRESS", "Dirección del suscriptor");
            Entity.Dico.SetValue("ES-PASSENGER_IS_SUBSCRIBER", "¿Usted quiere seleccionar un pasajero en la lista?");
            Entity.Dico.SetValue("ES-PASSENGER", "Pasajero");
            Entity.Dico.SetValue("ES-ADRESSE", "Dirección");
            Entity.Dico.SetValue("ES-ZIP_CODE_CITY", "CP/Ciudad");
            Entity.Dico.SetValue("ES-INFO_COMPLEMENTAIRE", "Información suplementaria ");
            Entity.Dico.SetValue("ES-BENEFICIARY_NAME", "Beneficiario");
            Entity.Dico.SetValue("ES-REPLACING_PERSON", "Sustituto");
            Entity.Dico.SetValue("ES-BABY_SITTER", "Niñera");
            Entity.Dico.SetValue("ES-COMMENTS", "Observaciones");
            Entity.Dico.SetValue("ES-PNR_SEGMENT_NULL", "* El PNR debe contener por lo menos un Segmento (FLT, CAR, HTL).");
            Entity.Dico.SetValue("ES-PNR_PASSENGER_NULL", "* El PNR debe contener por lo menos un Pasajero.");
            Entity.Dico.SetValue("ES-PNR_ADDRESS_NULL", "* Por favor, necesita introduzcar la Dirección del Suscriptor.");
            Entity.Dico.SetValue("ES-PNR_MESSAGE_INFO", "Antes de poder suscribir un contrato de seguro :\n");
            Entity.Dico.SetValue("ES-QUOTATION", "Visualizar el presupuesto");
            Entity.Dico.SetValue("ES-POLICY_CANCELABLE", "contrato válido");
            Entity.Dico.SetValue("ES-POLICY_NOT_CANCELABLE", "no anulable y no modificable");
            Entity.Dico.SetValue("ES-POLICY_CANCELED", "contrato anulado");
            Entity.Dico.SetValue("ES-INVALID_DATE_BAD_FORMAT", "Fecha no válida o formato incorrecto");
            Entity.Dico.SetValue("ES-ANNULATION", "CANCELACION DE VIAJE");
            Entity.Dico.SetValue("ES-ASSISTANCE", "ASISTENCIA MEDICA, REPATRIACION");
            Entity.Dico.SetValue("ES-MULTIRISQUES", "MULTIRIESGOS");
            Entity.Dico.SetValue("ES-BAGAGES", "EQUIPAJE PERDIDO O DETERIORADO");
            Entity.Dico.SetValue("ES-PACKAGE", "BUSINESS, PACKAGE");
            Entity.Dico.SetValue("ES-PNR_TARIF_NULL", "* El PNR debe contener el precio del viaje por pasajero.");
            Entity.Dico.SetValue("ES-TYPE", "Tipo");
            Entity.Dico.SetValue("ES-UPDATE_PNR_FAILED", "Registro fallado, comprobará las entradas anotadas.");
            Entity.Dico.SetValue("ES-DASHBOARD_MESSAGE", "Sólo tiene acceso al Cuadro de mando.");

            Entity.Dico.SetValue("ES-MESSAGE_CANCEL_PNR_DISMATCHED","Están a punto de cancelar el contrato numéro $numPolice.\nEl PNR $numPNR no está abierta y no podrá actualizarse.\n¿Desea continuar?");
            Entity.Dico.SetValue("ES-POUR", " para");
            Entity.Dico.SetValue("ES-PNR_NUM_DOES_NOT_EXIST", "Primero debe registrar el PNR antes de poder suscribir un contrato de seguro.");

            Entity.Dico.SetValue("ES-REFRESH", "Actualizar");
            Entity.Dico.SetValue("ES-AGENCY_REVENUE", "Importe de la comisión");
            Entity.Dico.SetValue("ES-SALES_REPORT_CUSTOMIZE", "Personalizar");
            Entity.Dico.SetValue("ES-SALES_REPORT_MONTHLY", "Mensual");
            Entity.Dico.SetValue("ES-DATE_DEBUT", "Inicio");
            Entity.Dico.SetValue("ES-DATE_FIN", "Final");
            Entity.Dico.SetValue("ES-MONTH", "Mes");
            Entity.Dico.SetValue("ES-YEAR", "Año");
            Entity.Dico.SetValue("ES-THE_FILE_MESSAGE", "el archivo");
            Entity.Dico.SetValue("ES-YOU_CAN_DWL_MESSAGE", "Puede");
            Entity.Dico.SetValue("ES-ALL", "Todos");
            Entity.Dico.SetValue("ES-OR_SEND_IT", "o enviarlo por ");
            Entity.Dico.SetValue("ES-DAYS_OVER_365", "La cantidad de días no puede exceder 365");
            Entity.Dico.SetValue("ES-END_DATE_UNDER_START_DATE", "La fecha final no puede ser inferior a la fecha inicio");
            Entity.Dico.SetValue("ES-NO_DATA_FOUND", "No se encuentran datos");

            Entity.Dico.SetValue("ES-SEND_SALES_REPORT", "Enviar el informe de ventas");

            // The Spanish subject and body place $dateDebut and $dateFin after entre el and y el,
            // keeping each token once per string.
            Entity.Dico.SetValue("ES-OBJET_MAIL_SALES_REPORT", "Informe de ventas entre el $dateDebut y el $dateFin");
            Entity.Dico.SetValue("ES-BODY_MAIL_SALES_REPORT", "Adjunto a la presente su informe de ventas entre el $dateDebut y el $dateFin.");

            Entity.Dico.SetValue("ES-PERFORMING_SEARCH", "Búsqueda en curso…");
            Entity.Dico.SetValue("ES-AMOUNT_FLT", "Importe total para $nbPax pasajero(s)");
            Entity.Dico.SetValue("ES-AMOUNT_CAR", "Vehículo");
            Entity.Dico.SetValue("ES-AMOUNT_HTL", "Hotel");
            Entity.Dico.SetValue("ES-TOTAL_TRIP_PRICE", "Precio total viaje");
            Entity.Dico.SetValue("ES-AMOUNT_CRU", "Crucero");
            Entity.Dico.SetValue("ES-TOTAL_TRIP_PRICE_INS_INCL", "TT SEGURO INCL.");
            Entity.Dico.SetValue("ES-FORCER_ANNULATION", "Forzar la cancelación");
            Entity.Dico.SetValue("ES-PRIME", "Prima");
            Entity.Dico.SetValue("ES-REVENU", "Comisión");
            Entity.Dico.SetValue("ES-CODE_REDUCTION_FAMILLE", "Familia");

            Entity.Dico.SetValue("ES-MESSAGE_CONFIRMATION_TRAINING", "El modo formación esta activado.\nLa póliza de seguro no estara reflectada en produccion.");
            Entity.Dico.SetValue("ES-PRACTICE_TRAINING_ONLY", "Sólo tiene acceso a este producto en modo formación.\nVuelva en la ficha [Seguro] después marque la casilla [Modo formación] para continuar sus pruebas.");

            Entity.Dico.SetValue("ES-TAUX_COMMISSION", "Modificar la prima de seguro");
            Entity.Dico.SetValue("ES-SAISIR_TAUX_COMMISSION", "Por favor introduzca el importe de la prima de seguro");

            // This Spanish-prefixed key holds the English training e-mail, identical to
            // EN-EMAIL_TRAINING_TO_AGENCY, so a lookup with the ES- prefix returns English
            // wording.
            Entity.Dico.SetValue("ES-EMAIL_TRAINING_TO_AGENCY", "Dear customer,\n" +
                                                                "\n" +
                                                                "Thank you for your interest and downloading DORVAREX Smartpoint Plugin for Travelport Smartpoint.\n" +
                                                                "\n" +
                                                                "For the moment, you'll have only access to testing products in order to learning how to use the application.\n" +
                                                                "\n" +
                                                                "We'll keep you informed as soon as you have been licensed to sell products for an insurance provider.\n" +
                                                                "\n" +
                                                                "Don’t hesitate to contact the technical support for any further information.\n" +
                                                                "\n" +
                                                                "Best regards.\n" +
                                                                "\n" +
                                                                "Technical Support\n" +
                                                                "Travel Cover Services\n" +
                                                                "1 rue Exemple\n" +
                                                                "00000 VILLE\n" +
                                                                "Tel. : 33 (0)1 00 00 00 00\n" +
                                                                "email : support@helpdesk.example\n");

            // Spanish ICS labels map to the same underscore codes as FR and EN. ES-ICS NOMBRE DEL
            // BENEFICIARIO, SUSTITUTO PROFESIONAL, GUARDERIA and INFORMACION SUPLEMENTARIA are
            // written again in the next group, as in the other two blocks.
            Entity.Dico.SetValue("ES-ICS DIRECCION SUSCRIPTOR", "ADR_SOUSCR");
            Entity.Dico.SetValue("ES-ICS NOMBRE DEL BENEFICIARIO", "NOM_BENEF");
            Entity.Dico.SetValue("ES-ICS SUSTITUTO PROFESIONAL", "REMPLACANT");
            Entity.Dico.SetValue("ES-ICS GUARDERIA", "GARDE_ENF");
            Entity.Dico.SetValue("ES-ICS INFORMACION SUPLEMENTARIA", "INFO_SUP");
            Entity.Dico.SetValue("ES-ICS APELLIDOS SUSCRIPTOR", "NOM_SOUSCR");
            Entity.Dico.SetValue("ES-MANDATORY_INFORMATION", "Por favor, completa los datos obligatorios");

            Entity.Dico.SetValue("ES-HELP_TRAINING", "Seleccione esta casilla si desea practicar la aplicación.\nLa póliza no se refleja en producción.");

            Entity.Dico.SetValue("ES-GROUP_NAME", "Nombre de grupo");
            Entity.Dico.SetValue("ES-HELP_GROUP", "Seleccione esta casilla si desea suscribir un contrato de grupo.\n" +
                                                   "Se requieren por lo menos 10 pasajeros y un grupo esta identificado con un nombre.\n" +
                                                   "También las contratos de grupo aparecen en el cuadro de mando.");
            Entity.Dico.SetValue("ES-GROUP_OPTION", "Tarifa de grupo");

            Entity.Dico.SetValue("ES-GROUP_NAME_EMPTY", "Por favor, introduzca un nombre de grupo.");
            Entity.Dico.SetValue("ES-SELCECT_EXTENSION", "Necesita seleccionar por lo menos una garantia en la lista.");
            Entity.Dico.SetValue("ES-GROUP_FARES_NOT_AVAILABLE", "Actualmente no hay tarifas de grupo disponibles.");

            Entity.Dico.SetValue("ES-EMAIL_AUTOMATICALY_SENT", "EL CONTRATO N°$numpolice HA SIDO ENVIADO EXITOSAMENTE A $email.");
            Entity.Dico.SetValue("ES-POLICY_SUCCESSFULLY_CREATED", "EL CONTRATO N°$numpolice HA SI CREADO.");
            Entity.Dico.SetValue("ES-EMAIL_SUCCESSFULLY_SENT", "EL MENSAJE HA SIDO ENVIADO EXITOSAMENTE A $email.");
            Entity.Dico.SetValue("ES-ETAT_REGION_SUBSCRIBER", "Estado/Región");

            // ES-ICS CODIGO DO PAIS DO SUBSCRITOR is the key exactly as written. Like the rest of
            // this group, its value is the French phrase shared with FR and EN.
            Entity.Dico.SetValue("ES-ICS CODIGO DO PAIS DO SUBSCRITOR", "CODE PAYS DU SOUSCRIPTEUR");
            Entity.Dico.SetValue("ES-ICS ESTADO", "ETAT");
            // Second writes of four ES-ICS keys from the group above. If SetValue replaces an
            // existing entry, these spaced values are the ones Entity.Dico keeps.
            Entity.Dico.SetValue("ES-ICS NOMBRE DEL BENEFICIARIO", "NOM DU BENEFICIAIRE");
            Entity.Dico.SetValue("ES-ICS SUSTITUTO PROFESIONAL", "REMPLACANT PROFESSIONNEL");
            Entity.Dico.SetValue("ES-ICS GUARDERIA", "GARDE ENFANTS");
            Entity.Dico.SetValue("ES-ICS INFORMACION SUPLEMENTARIA", "INFORMATION SUP.");
            // ES-ICS E-MAIL ADDRESS OF PASSENGER uses exactly the English label EN uses, so the
            // two keys differ only in their prefix.
            Entity.Dico.SetValue("ES-ICS E-MAIL ADDRESS OF PASSENGER", "ADRESSE E-MAIL DU PASSAGER");

            Entity.Dico.SetValue("ES-FORM_OF_PAYMENT", "Forma de pago");
            Entity.Dico.SetValue("ES-FORM_PAYMENT", "Forma");
            Entity.Dico.SetValue("ES-TYPE_CARTE_DE_CREDIT", "Tipo");
            Entity.Dico.SetValue("ES-NUMERO_CARTE_DE_CREDIT", "Número");
            Entity.Dico.SetValue("ES-DATE_EXPIRATION_CARTE", "Expiración");
            Entity.Dico.SetValue("ES-CODE_CVV", "Código secreto");
            Entity.Dico.SetValue("ES-TITULAIRE_CARTE_PAIEMENT", "Titular");
            Entity.Dico.SetValue("ES-DOCUMENT_IDENTITE", "Documento");
            Entity.Dico.SetValue("ES-NUMERO_DOCUMENT_ID", "Número");
            Entity.Dico.SetValue("ES-DATE_NAISS_PASSAGER", "F. Nacim.");
            Entity.Dico.SetValue("ES-DATE_EXPIRATION_DOCUMENT", "Expiración");
            Entity.Dico.SetValue("ES-DATE_EMISSION_DOCUMENT", "Emisión");
            Entity.Dico.SetValue("ES-INFO_BULLE_TYPE_DOCUMENT", "Tipo de documento");
            Entity.Dico.SetValue("ES-INFO_BULLE_DATE_NAISS", "Fecha de nacimiento : dd/mm/yy");
            Entity.Dico.SetValue("ES-INFO_BULLE_PAYS_EMISSION", "País de emisión");
            Entity.Dico.SetValue("ES-INFO_BULLE_DATE_EMISSION", "Fecha de emisión : dd/mm/yy");
            Entity.Dico.SetValue("ES-INFO_BULLE_DATE_EXPERATION", "Fecha de expiración : dd/mm/yy");
            Entity.Dico.SetValue("ES-INFO_BULLE_DATE_EXPERATION_CC", "Fecha de expiración : mm/yy");

            Entity.Dico.SetValue("ES-TEL_URGENCE", "Téléfono");
            // ES-ICS TELEFONO DEL SUSCRIPTOR maps to TEL. URGENCE, the same value as the French
            // and English ICS keys for this phone field.
            Entity.Dico.SetValue("ES-ICS TELEFONO DEL SUSCRIPTOR", "TEL. URGENCE");

            Entity.Dico.SetValue("ES-INVALID_EXPIRATION_DATE_CC", "Su tarjeta de crédito ha caducado o la fecha es incorrecta.");
            Entity.Dico.SetValue("ES-INVALID_CREDIT_CARD_NUMBER", "El número de la tarjeta de crédito es incorrecto.");

            Entity.Dico.SetValue("ES-ICS FORMA DE PAGO (ID)", "FORME DE PAIEMENT (ID)");
            // ES-ICS DOCUMENT TYPE / PAX reuses the English label word for word, including the
            // spaces around the slash.
            Entity.Dico.SetValue("ES-ICS DOCUMENT TYPE / PAX", "TYPE DE DOCUMENT / PASSAGER");
            Entity.Dico.SetValue("ES-ICS FECHA NACIM. PASAJERO", "DATE NAIS. PASSAGER");

            Entity.Dico.SetValue("ES-INVALID_EXPIRATION_DATE_DOC", "La fecha ha caducado o es incorrecta.");
            Entity.Dico.SetValue("ES-INVALID_DATE", "La fecha es incorrecta.");

            Entity.Dico.SetValue("ES-APPRAISAL_NUMBER", "N° de autorización");
            // ES-ICS APPRAISAL NUMBERS also uses the English label, while the CVV key beside it is
            // Spanish (CODIGO CVV). Both keep the French values shared across the languages.
            Entity.Dico.SetValue("ES-ICS APPRAISAL NUMBERS", "NUMERO D AUTORISATION");
            Entity.Dico.SetValue("ES-ICS CODIGO CVV", "CODE CVV");

            Entity.Dico.SetValue("ES-DISABLE", "Desactivado");

            Entity.Dico.SetValue("ES-AIS", "Información comercial");
            Entity.Dico.SetValue("ES-PRIVACY_NOTICE", "Protección de los datos");

            Entity.Dico.SetValue("ES-PRODUCT_UNAVAILABLE", "Productos indisponibles. Intente más tarde.");

            Entity.Dico.SetValue("ES-SMARTSHOPPING_TIPS", "Clic en el importe de la prima para ver el presupuesto detallado");
            Entity.Dico.SetValue("ES-DOWNLOAD_IFT", "Descargar las condiciones generales del contrato");

            Entity.Dico.SetValue("ES-COPY_TRIP_PRICE_PER_PAX", "Clic para copiar el precio seleccionado a los otros pasajeros");
            Entity.Dico.SetValue("ES-LATEST_UPDATES", "Actualizaciones");
            // Spanish-prefixed accreditation e-mail holding the same English text as
            // EN-EMAIL_API_AGENT_NOT_ACCREDITED.
            Entity.Dico.SetValue("ES-EMAIL_API_AGENT_NOT_ACCREDITED", "Dear customer,\n" +
                                                                "\n" +
                                                                "Thank you for your interest and downloading DORVAREX Smartpoint Plugin for Travelport Smartpoint.\n" +
                                                                "\n" +
                                                                "Your accreditation to sell insurance products is currently processing.\n" +
                                                                "\n" +
                                                                "If you are already working with an insurance provider, please let us know so that we can make as a priority its products available for sale.\n" +
                                                                "\n" +
                                                                "Don’t hesitate to contact the technical support for any further information.\n" +
                                                                "\n" +
                                                                "Best regards.\n" +
                                                                "\n" +
                                                                "Technical Support\n" +
                                                                "Travel Cover Services\n" +
                                                                "1 rue Exemple\n" +
                                                                "00000 VILLE\n" +
                                                                "Tel. : 33 (0)1 00 00 00 00\n" +
                                                                "email : support@helpdesk.example\n");

            Entity.Dico.SetValue("ES-ICS NATIONALITY", "NATIONALITY");
            Entity.Dico.SetValue("ES-ICS PASSPORT/ID DELIVERY DATE", "PASSPORT/ID DELIVERY DATE");
            Entity.Dico.SetValue("ES-ICS PASSPORT/ID EXPIRATION DATE", "PASSPORT/ID EXPIRATION DATE");
            // Spanish labels for the passenger phone and e-mail ICS fields, mapped to the English
            // values that FR and EN use for them.
            Entity.Dico.SetValue("ES-ICS NUMERO DE TELEFONO DEL PASAJERO", "PASSENGER PHONE NUMBER");
            Entity.Dico.SetValue("ES-ICS DIRECCION E-MAIL DEL PASAJERO", "PASSENGER EMAIL ADDRESS");
            Entity.Dico.SetValue("ES-POLICY_PER_PAX_CREATED", "UN CONTRATO HA SIDO ENVIADO A CADA PASAJERO");
            Entity.Dico.SetValue("ES-REPORT_SALES_COMPANY", "Seleccione un asegurador");
            Entity.Dico.SetValue("ES-FILE_FORMAT", "Formato de archivo :");

            Entity.Dico.SetValue("ES-MODIFY", "Modificar");
            // ES-MESSAGE_MODIFY_PNR_DISMATCHED is written here and again on the next call with
            // different text. If SetValue replaces an existing entry, only the second text, the
            // one with $newPNR, remains, and editing this first value would not change what a
            // later lookup returns.
            Entity.Dico.SetValue("ES-MESSAGE_MODIFY_PNR_DISMATCHED", "Primero debe abrir el PNR $numPNR antes de modificar el contrato numéro $numPolice.");

            Entity.Dico.SetValue("ES-MESSAGE_MODIFY_PNR_DISMATCHED", "El contrato numéro $numPolice ha sido creado con el PNR $numPNR.\n¿Desea continuar la modificación con el nuevo PNR $newPNR ?");
            Entity.Dico.SetValue("ES-MESSAGE_MODIFY_POLICY", "¿Desea modificar el contrato numéro $numPolice ?");
            Entity.Dico.SetValue("ES-POPUP_MODIFY_POLICY", "Modificar un contrato");
            Entity.Dico.SetValue("ES-MODIFY_MESSAGE_CONFIRMATION", "Están a punto de modificar el contrato numéro $numPolice.\n¿Desea continuar?");
            // ES-POLICY_SUCCESSFULLY_MODIFIED is written both before and after the sent-message
            // key with identical text, so the stored value is the same whichever write SetValue
            // keeps.
            Entity.Dico.SetValue("ES-POLICY_SUCCESSFULLY_MODIFIED", "EL CONTRATO N°$numpolice HA SI MODIFICADO CON EXITO.");
            Entity.Dico.SetValue("ES-POLICY_MODIFIED_AUTOMATICALY_SENT", "EL CONTRATO N°$numpolice HA SIDO MODIFICADO Y ENVIADO A $email.");
            Entity.Dico.SetValue("ES-POLICY_SUCCESSFULLY_MODIFIED", "EL CONTRATO N°$numpolice HA SI MODIFICADO CON EXITO.");

            // The Spanish entry holds the English text Accreditation is processing, the same as
            // EN.
            Entity.Dico.SetValue("ES-EMAIL_OBJECT_AGENTCY_NOT_ACCREDITED", "Accreditation is processing");

            Entity.Dico.SetValue("ES-RELATION", "Relación");
            Entity.Dico.SetValue("ES-ICS RELACION FAMILIAR", "RELATIONSHIP");

            Entity.Dico.SetValue("ES-ADDITIONAL_FEES", "Valor\nañadido");
            Entity.Dico.SetValue("ES-PNR_FAILED", "Falta criterios de tarificación.\nVerifique los datos que figuran en el segmento [$PNR_SEGMENT].");
            Entity.Dico.SetValue("ES-ALL_COMPANIES", "Todas las compañías");
            Entity.Dico.SetValue("ES-ALL_AGENT_CODES", "Todos los códigos agente");
            Entity.Dico.SetValue("ES-TRAVEL_DATE", "Fecha de viaje");
            Entity.Dico.SetValue("ES-NATIONALITY", "Nacionalidad");

            Entity.Dico.SetValue("ES-PNR_NUMBER", "PNR n°");

            Entity.Dico.SetValue("ES-FUNCTION_UNAVAILABLE", "Esa funcion no esta disponible con la version de pruebas.");
            // Two literal pieces joined with +. The \n at the end of the first piece splits the
            // message into two lines, and the tokens $NUMPOLICE$ and $COMPANY$ keep the
            // dollar-wrapped style.
            Entity.Dico.SetValue("ES-SEND_CANCEL_BY_EMAIL", "Una retension de anulation por el contrato numero $NUMPOLICE$ se envia a $COMPANY$.\n" +
                                                            "Intente mas tarde con el modo [Force anulación] una vez recibido la confirmacion por email.");
            Entity.Dico.SetValue("ES-CONFIRM_CANCEL_BY_EMAIL", "Ha recibido por email de $COMPANY$ la autorizacion de anular el contrato numero $NUMPOLICE$ ?");

            Entity.Dico.SetValue("ES-ICS E-MAIL ADDRESS OF SUBSCRIBER", "E-MAIL ADDRESS OF SUBSCRIBER");
            Entity.Dico.SetValue("ES-BAD_FORMAT", "FORMATO INCORRECTO");

            Entity.Dico.SetValue("ES-COUNTRY_OF_RESIDENCE", "Residencia");
            Entity.Dico.SetValue("ES-ICS PAIS DE RESIDENCIA", "COUNTRY OF RESIDENCE");

            Entity.Dico.SetValue("ES-TAS_LINK", "Haga clic aqui para suscribir un seguro sin PNR");
            Entity.Dico.SetValue("ES-TAS_RECEIVE_LINK", "Recibe el link por email");

            Entity.Dico.SetValue("ES-INCORRECT_VALUE", "Valor incorrecto");

            Entity.Dico.SetValue("ES-SEND_DEEPLINK", "Enviar un email al cliente");
            Entity.Dico.SetValue("ES-DEEPLINK_SENT", "Las opciones del seguro de viaje han sido enviadas a cada pasajero. Consulte su cuadro de mando.");
            // ES-RESEND_DEEPLINK keeps $SUBSCRIBER$ like the FR and EN versions, and
            // ES-PROMPT_RESEND_DEEPLINK below also carries it and ends with a colon.
            Entity.Dico.SetValue("ES-RESEND_DEEPLINK", "Las opciones del seguro de viaje han sido enviadas a $SUBSCRIBER$.");
            
            Entity.Dico.SetValue("ES-PRIME_NET", "Prima neta de seguro");
            Entity.Dico.SetValue("ES-GROSSPREMIUM", "Importe total de la prima");
            

            Entity.Dico.SetValue("ES-PROMPT_RESEND_DEEPLINK", "Enviar de nuevo las opciones del seguro de viaje a $SUBSCRIBER$:");
            Entity.Dico.SetValue("ES-SEND_DEEPLINK_MISSING_PNR_NUMBER", "Primero debe registrar el PNR antes de enviar las opciones del seguro al cliente.");

            // $NUM_POLICE$ with its underscore spelling, matching FR-UPDATEPNR and EN-UPDATEPNR.
            Entity.Dico.SetValue("ES-UPDATEPNR", "Registrar la poliza de seguro $NUM_POLICE$ en su backoffice");
            Entity.Dico.SetValue("ES-UPDATEPNR_PROCESSING", "Actualizacion en curso...");
            Entity.Dico.SetValue("ES-CLSOE_PNR", "Registrar el PNR automáticamente");

            // The Spanish download text ends with a space, and ES-ICI holds aqui, keeping the same
            // split into a sentence piece and a one-word piece as in FR and EN.
            Entity.Dico.SetValue("ES-DOWNLOAD_DORVAREX", "Por favor descargue la última versión $VERSION$ haciendo clic ");
            Entity.Dico.SetValue("ES-ICI", "aqui");

        }
    }
}
