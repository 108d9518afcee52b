/*
 * Holds the app's UI text in three in-memory tables, English, French and Arabic, and picks one by
 * the current UI culture. SetCulture changes that culture, and Get reads it on every call, so a
 * lookup uses whatever culture was set last on the calling thread. Get falls back from the chosen
 * language to English and then to the key itself, so an unknown key comes back as plain text
 * rather than an error. Add writes one entry into all three tables at once. The type initializer
 * fills the tables before any member is used.
 */
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Maui.Storage;

namespace Velralio.Resources.Strings
{
    /// <summary>
    /// Static, so every page and the Tr markup extension share the same three tables, with no
    /// instance to create or pass around.
    /// </summary>
    public static class AppResources
    {
        /// <summary>
        /// Takes a culture name such as "en", "fr" or "ar". The CultureInfo constructor throws
        /// CultureNotFoundException for a name the platform does not know. It throws before either
        /// assignment, so in that case neither culture changes.
        /// </summary>
        public static void SetCulture(string lang)
        {
            // Neutral names like "ar" and specific ones like "ar-MA" are both accepted;
            // TwoLetterISOLanguageName in Get reduces either one to "ar".
            var c = new CultureInfo(lang);
            // تغيير ثقافة الواجهة + ثقافة النظام (للتواريخ والأرقام)
            CultureInfo.CurrentUICulture = c;
            // Setting CurrentCulture along with the UI culture keeps number and date formatting in
            // step with the text. Both properties apply to the current thread and its async flow,
            // so code running on other threads keeps its own culture.
            CultureInfo.CurrentCulture = c;
        }

        /// <summary>
        /// Returns the text for key in the current UI language. It tries that language's table,
        /// then English, then returns the key unchanged. Example: under UI culture "fr-CA", cur is
        /// "fr" and "Home" gives "Accueil"; under "de-DE", cur is "de", both language checks fail
        /// and the English "Home" is returned.
        /// </summary>
        public static string Get(string key)
        {
            // Only the two-letter language part is compared, so regional variants such as "ar-MA"
            // or "fr-FR" select the same table.
            var cur = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            // A French lookup that misses does not return here; it drops to the English line
            // below.
            if (cur == "fr" && FR.TryGetValue(key, out var fr)) return fr;
            // Arabic is checked the same way. No other language has a table of its own, so any
            // other culture goes straight to English.
            if (cur == "ar" && AR.TryGetValue(key, out var ar)) return ar;
            // Lookups are case-sensitive because the dictionaries use the default string comparer,
            // so "home" does not match "Home" and comes back as "home" itself. A null key makes
            // TryGetValue throw ArgumentNullException on whichever table is tried first.
            return EN.TryGetValue(key, out var en) ? en : key;
        }

        /// <summary>
        /// Registers or replaces one key in all three tables so they stay keyed alike; the indexer
        /// overwrites an existing entry instead of throwing. Text already handed out, for example
        /// by TrExtension when a page was built, keeps its old value.
        /// </summary>
        public static void Add(string key, string en, string fr, string ar)
        {
            // Passing null for a language stores null. Get then returns null as the text, because
            // TryGetValue still succeeds.
            EN[key] = en; FR[key] = fr; AR[key] = ar;
        }

        /// <summary>
        /// English table, which is also the final fallback for every language. Entries use index
        /// initializers, which assign through the indexer. A key written twice, such as "Price",
        /// keeps the later value instead of failing during type initialization.
        /// </summary>
        private static readonly Dictionary<string, string> EN = new()
        {
                ["AboutTitle"] = "About the application",
                ["AboutSubtitle"] = "Debt management for small shops — fast and simple.",
                ["Features"] = "Features",
                ["FeatureClients"] = "Manage customers (add, edit, delete).",
                ["FeatureSearch"] = "Search by name or phone number.",
                ["FeaturePayments"] = "Track payments and remaining balance.",
                ["Information"] = "Information",
                ["Version"] = "Version",
                ["Activation"] = "Application activation",
                ["DeviceCode"] = "Device code :",
                ["CopyCode"] = "Copy code",
                ["ActivationCode"] = "Activation code",
                ["EnterActivationCode"] = "Enter activation code",
                ["ActivateApp"] = "Activate application",
                ["License"] = "License :",
                ["FooterRights"] = "© Melterio — All rights reserved",
                ["DeleteSecurityCode"] = "Delete security code",
                ["SellectProduct"] = "Choose the expense",
                ["NameProduct"] = "Name of the expense",
                ["SellectColor"] = "Choose the color",

                ["Price"] = "Price",
                ["Description"] = "Description",
                ["Adding_expenses"] = "Adding expenses",

            // Navigation / General
            ["Home"] = "Home",
            ["VelralioCredit"] = "Credit book",
            ["AddPayement"] = "Add payement",

            ["Dashboard"] = "Dashboard",
            ["Clients"] = "Clients",
            ["Products"] = "Products",
            ["Orders"] = "Orders",
            ["Reports"] = "Reports",
            ["Settings"] = "Settings",
            ["About"] = "About",
            ["Search"] = "Search",
            ["SearchClient"] = "Search client",
            ["SearchProduct"] = "Search product",
            ["ManageProducts"] = "manage Prodcuts (Name, Price, Color",

            // Actions
            ["Add"] = "Add",
            ["Edit"] = "Edit",

            ["Delete"] = "Delete",
            ["Save"] = "Save",
            ["Cancel"] = "Cancel",
            ["Confirm"] = "Confirm",
            ["Close"] = "Close",
            ["Back"] = "Back",

            // Client / Product fields
            ["Name"] = "Name",
            ["FullName"] = "Full Name",
            ["Phone"] = "Phone",
            ["Address"] = "Address",
            ["Email"] = "Email",
            ["Notes"] = "Notes",
            ["Price"] = "Price",
            ["Quantity"] = "Quantity",
            ["Total"] = "Total",
            ["Amount"] = "Amount",

            // Debt Page
            ["Debt"] = "Debt",
            ["DetailDebt"] = "Debts details",
            ["AddDebt"] = "Add Debt",
            ["PayDebt"] = "Pay a Debt",
            ["DebtPayement"] = "Debt payement",
            ["TotalDebt"] = "Total debt",
            ["Paid"] = "Paid",
            ["Remaining"] = "Remaining",

            // Add / Edit Client
            ["AddClient"] = "Add client",
            ["EditClient"] = "Edit client",
            ["ClientDetails"] = "Client details",
            ["ClientName"] = "Client Name",
            ["Customers"] = "Customers",

            // Add / Edit Product
            ["AddProduct"] = "Add product",
            ["EditProduct"] = "Edit product",
            ["ProductDetails"] = "Product details",

            // Empty lists
            ["NoData"] = "No data found",
            ["EmptyList"] = "List is empty",

                // Settings
                ["Language"] = "Language",
                ["ChangeLanguage"] = "Change language",
                ["SetPassword"] = "Set password",
                ["Password"] = "Password",
                ["ConfirmPassword"] = "Confirm Pin Code",
                ["4carsPassword"] = "4 chars password",

            // Login
            ["Login"] = "Login",
            ["Logout"] = "Logout",

            // Misc
            ["Yes"] = "Yes",
            ["No"] = "No",
            ["Success"] = "Success",
            ["Error"] = "Error",
            ["Warning"] = "Warning",
            ["Loading"] = "Loading...",
            ["PleaseWait"] = "Please wait..."
        };

        /// <summary>
        /// French table, used when the UI language is "fr". A key absent here is looked up in the
        /// English table. Some keys here, such as "Expenses", are not in the English table, so
        /// under English they come back as the bare key.
        /// </summary>
        private static readonly Dictionary<string, string> FR = new()
        {
                ["AboutTitle"] = "À propos de l’application",
                ["AboutSubtitle"] = "Gestion des dettes pour les petits commerces — simple et rapide.",
                ["Features"] = "Fonctionnalités",
                ["FeatureClients"] = "Gestion des clients (ajout, modification, suppression).",
                ["FeatureSearch"] = "Recherche par nom ou numéro de téléphone.",
                ["FeaturePayments"] = "Suivi des paiements et du reste à payer.",
                ["Information"] = "Informations",
                ["Version"] = "Version",

                ["Activation"] = "Activation de l’application",
                ["DeviceCode"] = "Code de l’appareil :",
                ["CopyCode"] = "Copier le code",
                ["ActivationCode"] = "Code d’activation",
                ["EnterActivationCode"] = "Entrez le code d’activation",
                ["ActivateApp"] = "Activer l’application",
                ["License"] = "Licence :",
                ["FooterRights"] = "© Melterio — Tous droits réservés",
                ["DeleteSecurityCode"] = "Supprimer le code de sécurité",
                ["SellectProduct"] = "Choisissez la dépense",
                ["NameProduct"] = "Nom de la dépense",
                ["SellectColor"] = "Choisissez la couleur",

                ["Price"] = "Prix",
                ["Description"] = "Description",
                ["Adding_expenses"] = "Ajouter des dépenses",

            // Navigation / General
            ["Home"] = "Accueil",
            ["VelralioCredit"] = "Carnet de crédit",
            ["AddPayement"] = "Ajouter payement",

            ["Dashboard"] = "Tableau de bord",
            ["Clients"] = "Clients",
            ["Products"] = "Produits",
            ["Orders"] = "Commandes",
            ["Expenses"] = "Dépenses",

            ["Reports"] = "Rapports",
            ["Settings"] = "Paramètres",
            ["About"] = "À propos",
            ["Search"] = "Recherche",
            ["SearchClient"] = "Rechercher un client",
            ["SearchProduct"] = "Rechercher un produit",
            ["ManageProducts"] = "Gérer vos produits (nom, prix, couleur",

            // Actions
            ["Add"] = "Ajouter",
            ["Edit"] = "Modifier",
            ["PayDebt"] = "payer une dette",
            ["DebtPayement"] = "Paiement de dette ",
            ["Delete"] = "Supprimer",
            ["Save"] = "Enregistrer",
            ["Cancel"] = "Annuler",
            ["Confirm"] = "Confirmer",
            ["Close"] = "Fermer",
            ["Back"] = "Retour",

            // Client / Product fields
            ["Name"] = "Nom",
            ["FullName"] = "Nom Complet",
            ["Phone"] = "Téléphone",
            ["Address"] = "Adresse",
            ["Email"] = "Email",
            ["Notes"] = "Notes",
            ["Price"] = "Prix",
            ["Quantity"] = "Quantité",
            ["Total"] = "Total",
            ["Amount"] = "Montant",

            // Debt
            ["Debt"] = "Dette",
            ["DetailDebt"] = "Détails des dettes",
            ["AddDebt"] = "Ajouter Dette",
            ["TotalDebt"] = "Dette totale",
            ["Paid"] = "Payé",
            ["Remaining"] = "Restant",

            // Add / Edit Client
            ["AddClient"] = "Ajouter un client",
            ["EditClient"] = "Modifier le client",
            ["ClientDetails"] = "Détails du client",
            ["ClientName"] = "Nom Client",
            ["Customers"] = "Client",

            // Add / Edit Product
            ["AddProduct"] = "Ajouter un produit",
            ["EditProduct"] = "Modifier le produit",
            ["DetailsProduct"] = "Détails du produit",
            ["ProductDetails"] = "Détails du produit",

            // Empty lists
            ["NoData"] = "Aucune donnée trouvée",
            ["EmptyList"] = "Liste vide",

            // Settings
            ["Language"] = "Langue",
            ["ChangeLanguage"] = "Changer la langue",
            ["SetPassword"] = "Définir un mot de passe",
            ["Password"] = "Mot de passe",
            ["ConfirmPassword"] = "Confirmer le Code pin",
            ["4carsPassword"] = "Code pin",

            // Login
            ["Login"] = "Connexion",
            ["Logout"] = "Déconnexion",

            // Misc
            ["Yes"] = "Oui",
            ["No"] = "Non",
            ["Success"] = "Succès",
            ["Error"] = "Erreur",
            ["Warning"] = "Attention",
            ["Loading"] = "Chargement...",
            ["PleaseWait"] = "Veuillez patienter..."
        };
        /// <summary>
        /// Arabic table, used when the UI language is "ar". The same index-initializer rule
        /// applies, so a repeated key such as "Price" resolves to its last assignment, and misses
        /// fall through to English.
        /// </summary>
        private static readonly Dictionary<string, string> AR = new()
        {
                ["AboutTitle"] = "حول التطبيق",
                ["AboutSubtitle"] = "إدارة الديون للمتاجر الصغيرة — بسرعة وبساطة.",
                ["Features"] = "المميزات",
                ["FeatureClients"] = "إدارة الزبائن (إضافة – تعديل – حذف).",
                ["FeatureSearch"] = "البحث حسب الاسم أو رقم الهاتف.",
                ["FeaturePayments"] = "متابعة المدفوعات ومعرفة المتبقي.",
                ["Information"] = "المعلومات",
                ["Version"] = "الإصدار",

                ["Activation"] = "تفعيل التطبيق",
                ["DeviceCode"] = "رمز الجهاز :",
                ["CopyCode"] = "نسخ الرمز",
                ["ActivationCode"] = "رمز التفعيل",
                ["EnterActivationCode"] = "أدخل رمز التفعيل",
                ["ActivateApp"] = "تفعيل التطبيق",
                ["License"] = "الترخيص :",
                ["FooterRights"] = "© Melterio — جميع الحقوق محفوظة",
                ["DeleteSecurityCode"] = "حذف رمز الحماية",
                ["SelectProduct"] = "اختر المصروفات",
                ["NameProduct"] = "اسم المصروف",
                ["SellectColor"] = "اختر اللون",
                ["Price"] = "السعر",
                ["Description"] = "وصف",
                ["Adding_expenses"] = "اضافة مصروف",
            // Navigation
            ["Home"] = "الرئيسية",
            ["VelralioCredit"] = "كرني الديون",
            ["AddPayement"] = "أضف دفع",
            ["Dashboard"] = "لوحة التحكم",
            ["Clients"] = "الزبائن",
            ["Products"] = "المنتجات",
            ["Expenses"] = "المصروف",
            ["Orders"] = "الطلبات",
            ["Reports"] = "التقارير",
            ["Settings"] = "الإعدادات",
            ["About"] = "حول",
            ["Search"] = "بحث",
            ["SearchClient"] = "البحث عن زبون",
            ["SearchProduct"] = "البحث عن منتج",
            ["ManageProducts"] = "إدارة منتجاتك (الاسم، السعر، اللون)",
            ["SellectProduct"] = "اختر المصروف",
            // Actions
            ["Add"] = "إضافة",
            ["Edit"] = "تعديل",

            ["Delete"] = "حذف",
            ["Save"] = "حفظ",
            ["Cancel"] = "إلغاء",
            ["Confirm"] = "تأكيد",
            ["Close"] = "إغلاق",
            ["Back"] = "رجوع",

            // Client / Product fields
            ["Name"] = "اسم العميل",
            ["FullName"] = "الاسم الكامل",
            ["Phone"] = "الهاتف",
            ["Address"] = "العنوان",
            ["Email"] = "البريد الإلكتروني",
            ["Notes"] = "ملاحظات",
            ["Price"] = "السعر",
            ["Quantity"] = "الكمية",
            ["Total"] = "الإجمالي",
            ["Amount"] = "المبلغ",

            // Debt
            ["Debt"] = "الدين",
            ["DetailDebt"] = "تفاصيل الدين",
            ["AddDebt"] = "اضافة دين",
            ["PayDebt"] = "تسديد دين",
            ["DebtPayement"] = "تسديد الدين",
            ["TotalDebt"] = "الدين الإجمالي",
            ["Paid"] = "مدفوع",
            ["Remaining"] = "المتبقي",

            // Add / Edit Client
            ["AddClient"] = "إضافة زبون",
            ["EditClient"] = "تعديل الزبون",
            ["ClientDetails"] = "تفاصيل الزبون",
            ["ClientName"] = "اسم الزبون",
            ["Customers"] = "الزبائن",
            // Add / Edit Product
            ["AddProduct"] = "إضافة منتج",
            ["EditProduct"] = "تعديل المنتج",
            ["DetailsProduct"] = "تفاصيل المنتج",
            ["ProductDetails"] = "تفاصيل المنتج",

            // Empty lists
            ["NoData"] = "لا توجد بيانات",
            ["EmptyList"] = "القائمة فارغة",

            // Settings
            ["Language"] = "اللغة",
            ["ChangeLanguage"] = "تغيير اللغة",
            ["SetPassword"] = "تعيين كلمة المرور",
            ["Password"] = "كلمة المرور",
            ["ConfirmPassword"] = "تأكيد رمز المرور",
            ["4carsPassword"] = "رمز (4 أرقام)",

            // Login
            ["Login"] = "تسجيل الدخول",
            ["Logout"] = "تسجيل الخروج",

            // Misc
            ["Yes"] = "نعم",
            ["No"] = "لا",
            ["Success"] = "تم بنجاح",
            ["Error"] = "خطأ",
            ["Warning"] = "تحذير",
            ["Loading"] = "جاري التحميل...",
            ["PleaseWait"] = "يرجى الانتظار..."
        };
    }
}
