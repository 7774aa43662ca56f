/*
 * Translates a message-box body or title into the user's culture by exact string lookup. The
 * caller passes the source text, which is one of the class's msg constants. The outer switch finds
 * which message that text is, and an inner switch on the shared fUserCultureName field picks a
 * hard-coded translated literal. The culture field is read on every call, so the culture must be
 * set before the lookup for the result to follow it. A message or culture that has no case falls
 * back to the input text, and empty input short-circuits to an empty string.
 */
using System;
using System.Linq;

namespace TorvaRia
{
    public partial class clsCulture
    {
        /// <summary>
        /// Returns one of three results: an empty string for empty input, a translated literal when
        /// both the message key and the culture match a case, or sInput itself. Worked example:
        /// with sInput equal to msg3t and fUserCultureName equal to languageGerman, the outer
        /// switch picks the msg3t block and the inner switch returns "Erfolg". With a culture that
        /// has no case, the inner default returns the msg3t text unchanged. The method has no side
        /// effects and changes no fields, so it can be called any number of times for the same
        /// text.
        /// </summary>
        public string TranslateMessageBox(string sInput)
        {
            // Length is read before anything else, so a null argument throws
            // NullReferenceException here rather than falling through to a default. Callers must
            // pass a non-null string; an empty one is accepted.
            if (sInput.Length == 0)
            {
                // Empty input never reaches the switch below, so it can never match a message
                // constant, even one whose value is empty. The caller gets an empty string, which
                // has the same content as the input it passed.
                return "";
            }

            // A C# switch on a string compares with ordinal, case-sensitive equality, so sInput
            // must equal a msg constant character for character. Text that has been trimmed,
            // re-cased, reworded or already translated matches no case and falls to the outer
            // default. Case labels must be compile-time constants with distinct values, so every
            // msg key used here is a const string, and two keys with the same value would stop the
            // class from compiling. There are twenty message keys below, and each has its own
            // block.
            switch (sInput)
            {
                // Every message block below has the same shape: an inner switch over the same
                // fourteen cultures in the same order, each returning a literal, plus a default
                // that returns the key text. Adding a message means adding a new msg constant, a
                // case here, and a full inner switch. If the inner switch is left out, the outer
                // switch cannot fall from one case into the next.
                case msg1: // "This fuel entry seems to have been already applied. Are you sure you want to apply it again?";
                    // fUserCultureName is compared exactly, in the same way as the outer switch. A
                    // culture name in a different form, such as one with a region suffix or
                    // different letter case, matches only if the constant it is compared against
                    // has that exact form. Otherwise it gets the untranslated key text.
                    switch (fUserCultureName)
                    {
                        // Each case ends in a return, which leaves the whole method at once. C#
                        // does not allow one non-empty case to fall into the next, so no break is
                        // needed and none could be reached.
                        case languageItalian:
                            return "Sembra che è già stato applicato questi combustibile aggiunge. Sei sicuro di voler applicare di nuovo?";
                        case languageSpanish:
                            return "Parece que ya ha aplicado estos combustibles añade. ¿Seguro que desea aplicarlos de nuevo?";
                        case languageFrench:
                            return "Il semble que vous avez déjà appliqué ces combustibles ajoute. Etes-vous sûr que vous voulez les appliquer à nouveau?";
                        case languageGerman:
                            return "Es sieht aus wie Sie bereits angewendet haben diese Kraftstoff hinzu. Sind Sie sicher, dass Sie sie wieder bewerben?";
                        // Arabic is matched against the literal "ar" instead of a named constant,
                        // but the comparison works the same way. If a named constant with the
                        // value "ar" is added, putting it in a block that still has this literal
                        // makes a duplicate case label, which the compiler rejects. Every block
                        // would need the same change.
                        case "ar":
                            // The Arabic text is stored in logical character order. Laying it out
                            // right to left is left to whatever control displays the returned
                            // string, because this method returns it unchanged.
                            return "يبدو أنك طبقت بالفعل هذه الوقود يضيف. هل أنت متأكد أنك تريد تطبيقها مرة أخرى؟";
                        case languagePortuguese:
                            return "Parece que você já aplicou essas combustível acrescenta. Tem a certeza que pretende aplicar-los novamente?";
                        case languageGreek:
                            // In Greek the ";" character serves as the question mark, so the Greek
                            // text here ends with it where the other translations end with "?".
                            return "Φαίνεται ότι έχετε ήδη προσαρμόσει τον χάρτη σας με αυτά τα επιπρόσθετα καύσιμα. Είστε βέβαιοι ότι θέλετε να τα προσθέσετε και πάλι;";
                        case languagePolish:
                            return "Wygląda na to, że już się stosuje te paliwa dodaje. Czy jesteś pewien, że chcesz zastosować je ponownie?";
                        case languageTurkish:
                            return "Zaten bu yakıt ekler uygulamış gibi görünüyor. Eğer onları tekrar uygulamak istediğinizden emin misiniz?";
                        case languageRomanian:
                            return "Se pare că ați aplicat deja aceste combustibile. Sunteți sigur că doriți să aplicați din nou?";
                        case languageRussian:
                            return "Похоже, вы уже применили эти топливо добавляет. Вы уверены, что хотите применить их снова?";
                        case languageIndonesian:
                            return "Sepertinya Anda telah menerapkan ini menambahkan bahan bakar. Apakah Anda yakin Anda ingin menerapkan mereka lagi?";
                        // Hindi is matched against the literal "hi", like the Arabic case. Adding
                        // another culture means adding a case in each of the twenty blocks; any
                        // block without it returns the key text for that culture.
                        case "hi":
                            return "ऐसा लगता है कि आप पहले से ही लागू है इन ईंधन कहते हैं. क्या आप सुनिश्चित करें कि आप उन्हें फिर से लागू करना चाहते हैं?";
                        case languageJapanese:
                            // The Japanese text uses full-width punctuation such as "。" and "？".
                            // These are distinct characters from "." and "?", and they are
                            // returned as written.
                            return "既にこれらの燃料が追加され適用されているように見えます。あなたがそれらを再度適用してもよろしいですか？";
                        // For any culture not listed, including the one the key text itself is
                        // written in, the caller's own text is returned. The msg constants
                        // therefore double as the displayed text for every culture without a case,
                        // so changing a key's value changes that fallback text as well.
                        default:
                            return sInput;
                    }
                // Title keys are looked up exactly like body keys; the method does not tell a
                // title from a body. A caller that wants both parts of a message box translated
                // passes each key separately and uses the two results.
                case msg1t: // "Re-Apply?"; // msgbox title
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "Riapplicare?";
                        case languageSpanish:
                            return "Vuelva a aplicar?";
                        case languageFrench:
                            return "Une nouvelle demande?";
                        case languageGerman:
                            return "Erneut bewerben?";
                        case "ar":
                            return "إعادة تطبيق؟";
                        case languagePortuguese:
                            return "Recandidatar-se?";
                        case languageGreek:
                            return "Εφαρμόστε πάλι;";
                        case languagePolish:
                            return "Ponownie ubiegać?";
                        case languageTurkish:
                            return "Re-Uygula?";
                        case languageRomanian:
                            return "Re-Aplicati?";
                        case languageRussian:
                            return "Повторно подать заявку?";
                        case languageIndonesian:
                            return "Mendaftar ulang?";
                        case "hi":
                            return "फिर से लागू?";
                        case languageJapanese:
                            return "再適用しますか？";
                        default:
                            // When no culture matches, the title text itself is returned, so a
                            // body and a title are both shown untranslated for a culture that has
                            // no cases.
                            return sInput;
                    }
                // This block follows the same culture order as the ones above. Only the texts
                // differ, and the returned strings are used verbatim, with whatever spacing and
                // punctuation each literal contains.
                case msg2: // "You have not yet retrieved the ECU's latest auto-mapping results.  Please click the Retrieve button first.";
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "Non hai ancora recuperato gli ultimi risultati della mappatura di auto. Si prega di fare clic sul pulsante Recupera primo.";
                        case languageSpanish:
                            return "Aún no ha recuperado los resultados finales auto mapeo. Por favor, haga clic en el botón Recuperar en primer lugar.";
                        case languageFrench:
                            return "Vous n'avez pas encore récupéré les résultats définitifs de cartographie auto. S'il vous plaît cliquer sur le bouton Récupérer premier.";
                        case languageGerman:
                            return "Sie haben noch nicht die endgültigen Selbst Mapping-Ergebnisse abgerufen werden. Bitte klicken Sie auf die Schaltfläche Abrufen erste.";
                        case "ar":
                            return "لم تكن قد قمت بعد استرجاع التعيين الذاتي النتائج النهائية. الرجاء انقر فوق زر استرداد الأول.";
                        case languagePortuguese:
                            return "Você ainda não recuperou os resultados finais de auto mapeamento. Por favor, clique no botão Recuperar primeiro.";
                        case languageGreek:
                            return "Δεν έχετε ακόμα ανακτήσει τα τελικά αποτελέσματα της αυτοχαρτογράφησης. Παρακαλούμε κάντε κλικ στο κουμπί  Ανάκτηση πρώτα.";
                        case languagePolish:
                            return "Nie zostały jeszcze odzyskane na ostateczne wyniki mapowania Jaźni. Proszę kliknąć przycisk przywracania pierwszy.";
                        case languageTurkish:
                            return "Henüz kesin kendini eşleme sonuç almadıysanız. İlk Al düğmesini tıklayın.";
                        case languageRomanian:
                            return "Nu ati preluat încă rezultatele finale. Vă rugăm să faceți clic pe butonul Reluat.";
                        case languageRussian:
                            return "Вы еще не получены окончательные результаты отображение себя. Пожалуйста, нажмите на кнопку Retrieve в первую очередь.";
                        case languageIndonesian:
                            return "Anda tidak memiliki belum diperoleh hasil pemetaan diri akhir. Silahkan klik tombol mengambil pertama.";
                        case "hi":
                            return "आपने अभी तक अंतिम स्वयं मानचित्रण परिणाम नहीं लिया गया है. पुनः प्राप्त करने के बटन 1 क्लिक करें.";
                        case languageJapanese:
                            return "あなたは、まだ最終的な自己·マッピング·れた結果を取得したしていない。第一Retrieveボタンをクリックしてください。";
                        // This default covers only the msg2 block. Each block has its own
                        // fallback, so a culture missing from one block but present in others
                        // gives mixed translated and untranslated messages.
                        default:
                            return sInput;
                    }
                // This is the short title text paired with msg2 by name. It is matched on its own
                // exact value, so the body and the title are separate lookups with no link between
                // them in this code.
                case msg2t: //"Not ready"; // msgbox title
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "Non pronto";
                        case languageSpanish:
                            return "No preparado";
                        case languageFrench:
                            return "Pas prêt";
                        case languageGerman:
                            return "Nicht bereit";
                        case "ar":
                            return "غير مستعد";
                        case languagePortuguese:
                            return "Não está pronto";
                        case languageGreek:
                            return "Δεν είναι έτοιμο";
                        case languagePolish:
                            return "Nie gotowy";
                        case languageTurkish:
                            return "Hazır değil";
                        case languageRomanian:
                            return "Nu este gata";
                        case languageRussian:
                            return "не готов";
                        case languageIndonesian:
                            return "Belum siap";
                        case "hi":
                            return "तैयार नहीं";
                        case languageJapanese:
                            return "準備中";
                        default:
                            return sInput;
                    }
                // This is a plain notice with no question in it, and it follows the same lookup
                // path: an exact match on the msg3 key, then an exact match on the culture, else
                // the key text is returned.
                case msg3: // "Auto-map adjustments have finished applying to the main fuel map.";
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "Finito di applicare adeguamenti alla mappa combustibile principale.";
                        case languageSpanish:
                            return "Terminado de aplicar los ajustes al mapa de combustible principal.";
                        case languageFrench:
                            return "Fini d'appliquer des ajustements à la carte principale de carburant.";
                        case languageGerman:
                            return "Fertige Anwendung Anpassungen der wichtigste Brennstoff Karte.";
                        case "ar":
                            return "الانتهاء من تطبيق تعديلات على خريطة الوقود الرئيسي.";
                        case languagePortuguese:
                            return "Acabado de aplicar ajustes ao mapa principal combustível.";
                        case languageGreek:
                            return "Ολοκληρώθηκε η εφαρμογή προσαρμογών στον κύριο χάρτη καυσίμου.";
                        case languagePolish:
                            return "Zakończeniu stosowania korekty mapie głównej paliwa.";
                        case languageTurkish:
                            return "Ana yakıt haritasına ayarlamaları yaparak bitirdi.";
                        case languageRomanian:
                            return "Terminat aplicarea ajustărilor la harta principală de combustibil.";
                        case languageRussian:
                            return "Готовые применения коррективы в основной карте топливо.";
                        case languageIndonesian:
                            return "Selesai menerapkan penyesuaian ke peta bahan bakar utama.";
                        case "hi":
                            return "मुख्य ईंधन नक्शा समायोजन लागू करोड़ रु.";
                        case languageJapanese:
                            return "主燃料マップの調整の適用が終了。";
                        default:
                            return sInput;
                    }
                // This is another title key. Its translations are single words or short phrases,
                // so the length of the result varies little across cultures compared with the body
                // texts.
                case msg3t: //"Success"; // msgbox title
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "Successo";
                        case languageSpanish:
                            // Returns are verbatim, including letter case. The Spanish and Russian
                            // texts in this block begin in lowercase, and the method applies no
                            // capitalization of its own.
                            return "éxito";
                        case languageFrench:
                            return "Succès";
                        case languageGerman:
                            return "Erfolg";
                        case "ar":
                            return "نجاح";
                        case languagePortuguese:
                            return "Sucesso";
                        case languageGreek:
                            return "Επιτυχές";
                        case languagePolish:
                            return "Sukces";
                        case languageTurkish:
                            return "Başarı";
                        case languageRomanian:
                            return "Succes";
                        case languageRussian:
                            return "успех";
                        case languageIndonesian:
                            return "Sukses";
                        case "hi":
                            return "सफलता";
                        case languageJapanese:
                            return "成功";
                        default:
                            return sInput;
                    }
                // The source text for this key is long, and each translation is returned as a
                // single line with no embedded line breaks. Any wrapping is left to the control
                // that shows it.
                case msg4: // "Unable to paste data into grid.  This program requires an exact match to grid size and headings to allow data to be pasted, as a safeguard against misalignment.";
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            // Long translations such as this one are ordinary string literals.
                            // Editing one changes only what this culture sees for msg4; the key
                            // and the other cultures are unaffected.
                            return "Impossibile incollare i dati in griglia. Questo programma richiede una corrispondenza esatta dimensione della griglia e le intestazioni per consentire i dati da incollare, come una salvaguardia contro disallineamento.";
                        case languageSpanish:
                            return "No se puede pegar datos en la red. Este programa requiere una coincidencia exacta con tamaño de la cuadrícula y los encabezados para permitir que los datos se pegará como una salvaguardia contra una mala alineación.";
                        case languageFrench:
                            return "Impossible de coller les données dans la grille. Ce programme exige une correspondance exacte de la taille de la grille et les caps à permettre aux données d'être collé, comme une protection contre un défaut d'alignement.";
                        case languageGerman:
                            return "Daten können nicht in das Netz einfügen. Dieses Programm erfordert eine exakte Übereinstimmung mit Rastergröße und Überschriften können Daten eingefügt, als Schutz gegen Fluchtungsfehler werden.";
                        case "ar":
                            return "غير قادر على لصق البيانات في الشبكة. هذا البرنامج يتطلب وجود تطابق تام إلى حجم الشبكة وعناوين للسماح يمكن لصق البيانات، كضمان ضد اختلالها.";
                        case languagePortuguese:
                            return "Não é possível colar dados em grid. Este programa exige uma correspondência exata para o tamanho da grade e títulos para permitir que dados sejam colados, como uma salvaguarda contra o desalinhamento.";
                        case languageGreek:
                            return "Δεν είναι δυνατή η επικόλληση δεδομένων στο πλέγμα του χάρτη. Αυτό το πρόγραμμα απαιτεί μια ακριβή αντιστοιχία των κελιών με το μέγεθος του πλέγματος και επικεφαλίδων για να επιτρέψει επικόλληση δεδομένων, διασφαλίζοντας έτσι τυχόν απόκλισεις.";
                        case languagePolish:
                            return "Nie można wkleić dane do siatki. Program ten wymaga dokładnego dopasowania do wielkości sieci oraz pozycji aby dane były wklejane, jako zabezpieczenie przed przesunięcia.";
                        case languageTurkish:
                            return "Grid veri yapıştırmak için açılamıyor. Bu program kılavuz boyutu ve başlıklar için tam bir eşleşme veri kaymalar karşı bir koruma olarak, yapıştırılan izin gerektirir.";
                        case languageRomanian:
                            return "Imposibil să lipiți date în rețea. Acest program necesită o potrivire exactă la dimensiunea rețelei și pozițiile pentru a permite ca datele să fie lipite, ca o măsură de protecție împotriva aliniere.";
                        case languageRussian:
                            return "Не удается вставить данные в сетку. Эта программа требует точного соответствия размера сетки и заголовков, чтобы данные для вставки, в качестве защиты от смещения.";
                        case languageIndonesian:
                            return "Tidak dapat menyisipkan data ke dalam grid. Program ini memerlukan pencocokan sama persis untuk ukuran grid dan judul untuk memungkinkan data yang akan disisipkan, sebagai pengamanan terhadap misalignment.";
                        case "hi":
                            return "ग्रिड में डेटा चिपकाने में असमर्थ है. इस कार्यक्रम ग्रिड आकार और शीर्षकों के लिए एक सटीक मैच डेटा misalignment के खिलाफ एक रक्षा के रूप में चिपकाया, अनुमति देने के लिए आवश्यकता है.";
                        case languageJapanese:
                            return "グリッドにデータを貼り付けることができません。このプログラムでは、グリッドのサイズと見出しと完全に一致し、データがずれに対する保護手段として、貼り付けることができるようにする必要があります。";
                        default:
                            return sInput;
                    }
                // This title key sits after its body key, msg4, like the other title keys, but
                // nothing ties the two together beyond the order of the cases. Each is matched
                // separately.
                case msg4t: // "Paste error"; // msgbox
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "Incolla errore";
                        case languageSpanish:
                            return "Pegue Error";
                        case languageFrench:
                            return "Coller Erreur";
                        case languageGerman:
                            return "Fügen Sie Fehler";
                        case "ar":
                            return "لصق خطأ";
                        case languagePortuguese:
                            return "Colar de Erro";
                        case languageGreek:
                            return "Σφάλμα Επικόλλησης";
                        case languagePolish:
                            return "wklej błąd";
                        case languageTurkish:
                            return "Hata Yapıştır";
                        case languageRomanian:
                            return "Lipire Eroare";
                        case languageRussian:
                            return "Вставить ошибке";
                        case languageIndonesian:
                            return "Pasta kesalahan";
                        case "hi":
                            return "त्रुटि चिपकाएँ";
                        case languageJapanese:
                            return "エラーを貼り付け";
                        default:
                            return sInput;
                    }
                // The returned texts in this block have no embedded newline escapes, so each one
                // displays as a single line unless the control wraps it.
                case msg5: // "You must select a port, or else work with the device disconnected.";
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "È necessario selezionare una porta, oppure lavorare con il dispositivo scollegato.";
                        case languageSpanish:
                            return "Debe seleccionar un puerto, o bien trabajar con el dispositivo desconectado.";
                        case languageFrench:
                            return "Vous devez sélectionner un port, ou bien travailler avec l'appareil débranché.";
                        case languageGerman:
                            return "Sie müssen einen Port auswählen, sonst funktioniert mit dem Gerät getrennt.";
                        case "ar":
                            return "يجب تحديد منفذ، وإلا عمل مع الجهاز قطع.";
                        case languagePortuguese:
                            return "Você deve selecionar uma porta, ou então trabalhar com o dispositivo desligado.";
                        case languageGreek:
                            return "Θα πρέπει να επιλέξετε μία θύρα, ή αλλιώς εργάζεστε με αποσυνδεδεμένη τη συσκευή.";
                        case languagePolish:
                            return "Musisz wybrać port, albo pracować przy odłączonym urządzeniu.";
                        case languageTurkish:
                            return "Bir bağlantı noktasını seçin veya başka bir bağlantısı cihazı ile çalışmanız gerekir.";
                        case languageRomanian:
                            return "Trebuie să selectați un port, ori lucrați cu dispozitivul deconectat.";
                        case languageRussian:
                            return "Вы должны выбрать порт, либо работать с устройством отключен.";
                        case languageIndonesian:
                            return "Anda harus memilih sebuah pelabuhan, atau yang lain bekerja dengan perangkat terputus.";
                        case "hi":
                            return "आपने एक पोर्ट का चयन करना चाहिए, या किसी और डिस्कनेक्ट कर दिया डिवाइस के साथ काम करते हैं.";
                        case languageJapanese:
                            return "あなたは、ポートを選択するか、または他の切断されたデバイスと一緒に作業してください。";
                        default:
                            return sInput;
                    }
                // The Romanian text here ends with a period and the other titles in this block do
                // not. Every literal is returned exactly as written.
                case msg5t: // "No port selected"; // msgbox title
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "Nessuna porta selezionata";
                        case languageSpanish:
                            return "No Puerto seleccionado";
                        case languageFrench:
                            return "Aucun Port sélectionnés";
                        case languageGerman:
                            return "Kein Anschluss ausgewählt";
                        case "ar":
                            return "لا يوجد منفذ مختارة";
                        case languagePortuguese:
                            return "Nenhuma porta selecionada";
                        case languageGreek:
                            return "Δεν έχει επιλεγεί θύρα επικοινωνίας";
                        case languagePolish:
                            return "Nie wybrano port";
                        case languageTurkish:
                            return "Seçilmedi Liman";
                        case languageRomanian:
                            return "Port neselectat.";
                        case languageRussian:
                            return "Не выбран порт";
                        case languageIndonesian:
                            return "Ada Port yang dipilih";
                        case "hi":
                            return "कोई चयनित पोर्ट";
                        case languageJapanese:
                            return "選択されていませんポート";
                        default:
                            return sInput;
                    }
                // The Latin-script abbreviation "TPS" appears inside several translations,
                // including the Arabic, Hindi and Japanese ones. Strings that mix writing
                // directions are still returned unchanged, and their layout is left to the display
                // control.
                case msg6: // "Closed throttle sensor value should not be zero.  TPS Calibration aborted!";
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "Valore del sensore valvola a farfalla chiusa non dovrebbe essere pari a zero. Calibrazione TPS interrotta!";
                        case languageSpanish:
                            return "Valor del sensor del acelerador cerrada no debe ser cero. Calibración del TPS anulada!";
                        case languageFrench:
                            return "Valeur capteur de papillon fermé ne doit pas être égal à zéro. Étalonnage TPS abandonnée!";
                        case languageGerman:
                            return "Geschlossener Drosselklappe Sensor Wert sollte nicht Null sein. TPS Kalibrierung abgebrochen!";
                        case "ar":
                            // In this Arabic literal the Latin "TPS" sits inside right-to-left
                            // text. The characters are stored in logical order, which is the order
                            // the string is given here.
                            return "وينبغي استشعار قيمة خنق مغلق لا يكون صفرا. TPS المعايرة إحباط!";
                        case languagePortuguese:
                            return "Valor do sensor de aceleração fechado não deve ser zero. Calibração TPS abortado!";
                        case languageGreek:
                            return "Η τιμή του αισθητήρα Πεταλούδας σε κλειστή θέση δεν πρέπει να είναι μηδέν. Το καλιμπράρισμα του TPS ακυρώθηκε!";
                        case languagePolish:
                            return "Przepustnica zamknięta wartość czujnika nie powinno być zero. TPS przerwana!";
                        case languageTurkish:
                            return "Gaz Kapalı sensör değeri sıfır olmamalıdır. TPS kalibrasyonu durduruldu!";
                        case languageRomanian:
                            return "Valoarea senzorului clapetei de accelerație închisă, nu poate fi zero. Calibrare TPS anulat!";
                        case languageRussian:
                            return "Дроссель закрытого значение датчика не должен быть равен нулю. TPS калибровка прервана!";
                        case languageIndonesian:
                            return "Throttle sensor tertutup nilai tidak boleh nol. TPS kalibrasi dibatalkan!";
                        case "hi":
                            return "गला घोंटना बंद सेंसर मूल्य शून्य नहीं होना चाहिए. टीपीएस अंशांकन निरस्त किया गया है!";
                        case languageJapanese:
                            return "スロットル閉センサ値がゼロであってはならない。 TPSのキャリブレーションが中止！";
                        default:
                            return sInput;
                    }
                // The msg7 key is handled like msg6, with its own returns. Whatever text msg7
                // holds is the lookup key, and for any culture without a case it is also the text
                // that is displayed.
                case msg7:
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "Valore del sensore valvola a farfalla aperta non dovrebbe essere pari a zero. Calibrazione TPS interrotta!";
                        case languageSpanish:
                            return "Valor del acelerador sensor abierto no debe ser cero. Calibración del TPS anulada!";
                        case languageFrench:
                            return "Throttle valeur du capteur ouvert doit pas être zéro. Étalonnage TPS abandonnée!";
                        case languageGerman:
                            return "Gas Offener Sensor Wert sollte nicht Null sein. TPS Kalibrierung abgebrochen!";
                        case "ar":
                            return "وينبغي استشعار قيمة خنق مفتوح لا يكون صفرا. TPS المعايرة إحباط!";
                        case languagePortuguese:
                            return "Valor do sensor do acelerador aberto não deve ser zero. Calibração TPS abortado!";
                        case languageGreek:
                            return "Η τιμή του αισθητήρα Πεταλούδας σε ανοικτή θέση δεν πρέπει να είναι μηδέν. Το καλιμπράρισμα του TPS ακυρώθηκε!";
                        case languagePolish:
                            return "Otwarciu przepustnicy wartość czujnika nie powinno być zero. TPS przerwana!";
                        case languageTurkish:
                            return "Gaz Açık sensör değeri sıfır olmamalıdır. TPS kalibrasyonu durduruldu!";
                        case languageRomanian:
                            return "Valoarea senzorului clapetei de accelerație deschisă, nu poate fi zero. Calibrare TPS anulat!";
                        case languageRussian:
                            return "Дроссельной заслонки Open Value датчика не должен быть равен нулю. TPS калибровка прервана!";
                        case languageIndonesian:
                            return "Throttle sensor terbuka nilai tidak boleh nol. TPS kalibrasi dibatalkan!";
                        case "hi":
                            return "थ्रॉटल ओपन सेंसर मूल्य शून्य नहीं होना चाहिए. टीपीएस अंशांकन निरस्त किया गया है!";
                        case languageJapanese:
                            return "スロットル開度センサの値はゼロであるべきではありません。 TPSのキャリブレーションが中止！";
                        default:
                            return sInput;
                    }
                // This is a confirmation question. The method only supplies the text; which
                // buttons the message box shows is decided by the caller.
                case msg8: // "TPS Calibration is pre-programmed.  Are you sure you want to change it now?";
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "La calibrazione TPS è pre-programmato. Sei sicuro di voler cambiare ora?";
                        case languageSpanish:
                            return "Calibración TPS está pre-programado. ¿Seguro que quieres cambiar ahora?";
                        case languageFrench:
                            return "Calibrage TPS est pré-programmé. Êtes-vous sûr de vouloir le changer maintenant?";
                        case languageGerman:
                            return "TPS Kalibrierung ist vorprogrammiert. Sind Sie sicher, dass Sie es jetzt ändern?";
                        case "ar":
                            return "المعايرة هو مبرمجة مسبقا. هل أنت متأكد أنك تريد تغييره الآن؟";
                        case languagePortuguese:
                            return "Calibração TPS é pré-programado. Tem certeza de que quer mudar isso agora?";
                        case languageGreek:
                            return "Η βαθμονόμηση (καλιμπράρισμα) του TPS  είναι ήδη προγραμματισμένο. Είστε βέβαιοι ότι θέλετε να το αλλάξετε τώρα;";
                        case languagePolish:
                            return "Calibration TPS jest zaprogramowany. Czy na pewno chcesz zmienić go teraz?";
                        case languageTurkish:
                            return "TPS Kalibrasyon önceden programlanmıştır. Eğer şimdi değiştirmek istediğinizden emin misiniz?";
                        case languageRomanian:
                            return "Calibrarea TPS este pre-programat. Sunteți sigur că doriți să-l schimbați acum?";
                        case languageRussian:
                            return "TPS калибровки запрограммирован. Вы уверены, что хотите изменить это сейчас?";
                        case languageIndonesian:
                            return "TPS kalibrasi pra-diprogram. Apakah Anda yakin Anda ingin mengubahnya sekarang?";
                        case "hi":
                            return "टीपीएस अंशांकन पूर्व क्रमादेशित है. क्या आप यकीन है कि अब आप इसे बदलना चाहते हैं?";
                        case languageJapanese:
                            return "TPSのキャリブレーションは、あらかじめプログラムされています。あなたは今、それを変更してもよろしいですか？";
                        default:
                            return sInput;
                    }
                // This is a short success notice, handled like the other blocks. Because matching
                // on the key is exact, the key's value must equal, character for character, the
                // text the caller passes, including any spelling in the constant.
                case msg9: // "Thottle calibration successfull.";
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "Acceleratore taratura riuscita.";
                        case languageSpanish:
                            return "Acelerador calibración exitosa.";
                        case languageFrench:
                            return "Throttle étalonnage réussi.";
                        case languageGerman:
                            return "Gashebel Kalibrierung erfolgreich.";
                        case "ar":
                            return "خنق معايرة ناجحة.";
                        case languagePortuguese:
                            return "Acelerador calibração bem sucedida.";
                        case languageGreek:
                            return "Βαθμονόμηση και καλιμπράρισμα Γκαζιού επιτυχής.";
                        case languagePolish:
                            return "Przepustnicy kalibracji udany.";
                        case languageTurkish:
                            return "Kalibrasyon başarılı Kelebek.";
                        case languageRomanian:
                            return "Accelerația calibrare succes.";
                        case languageRussian:
                            return "Калибровка дроссельной заслонки прошла успешно.";
                        case languageIndonesian:
                            return "Throttle kalibrasi sukses.";
                        case "hi":
                            return "अंशांकन सफल गला घोंटना.";
                        case languageJapanese:
                            return "キャリブレーションの成功を絞る。";
                        default:
                            return sInput;
                    }
                // This is the longest confirmation text. Each translation is returned whole as one
                // string with no line breaks, and any wrapping is left to the display control.
                case msg10: // "You are working disconnected from the device and have changed one or more map data. If you exit the program your changes will be lost. Are you sure you want to close the program?";
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "Si lavora scollegato dal dispositivo e modificato uno o più dati della mappa. Se si esce dal programma le modifiche andranno perse. Sei sicuro di voler chiudere il programma?";
                        case languageSpanish:
                            return "Usted está trabajando desconectado del dispositivo y cambia uno o más datos de los mapas. Si sale del programa los cambios se perderán. ¿Está seguro que desea cerrar el programa?";
                        case languageFrench:
                            return "Vous travaillez déconnecté de l'appareil et changé une ou plusieurs données de la carte. Si vous quittez le programme de vos modifications seront perdues. Êtes-vous sûr de vouloir fermer le programme?";
                        case languageGerman:
                            return "Sie arbeiten vom Gerät getrennt und verändert ein oder mehrere Kartendaten. Wenn Sie das Programm beenden Ihre Änderungen gehen verloren. Sind Sie sicher, dass Sie das Programm schließen?";
                        case "ar":
                            return "تعمل قطع الاتصال من الجهاز وتغيير بيانات الخريطة واحد أو أكثر. إذا كنت الخروج من البرنامج يتم فقدان التغييرات. هل أنت متأكد أنك ترغب في إغلاق البرنامج؟";
                        case languagePortuguese:
                            return "Você está trabalhando desconectado do dispositivo e mudou um ou mais dados do mapa. Se você sair do programa as alterações serão perdidas. Tem certeza de que deseja fechar o programa?";
                        case languageGreek:
                            return "Εργάζεστε αποσυνδεδεμένος από τη συσκευή και αλλάξατε ένα ή περισσότερα δεδομένα χάρτη. Αν βγείτε από το πρόγραμμα οι αλλαγές σας θα χαθούν. Είστε σίγουροι ότι θέλετε να κλείσετε το πρόγραμμα;";
                        case languagePolish:
                            return "Pracujesz odłączony od urządzenia i zmianie jednego lub więcej danych mapy. Jeśli wyjść z programu zmiany zostaną utracone. Czy na pewno chcesz zamknąć program?";
                        case languageTurkish:
                            return "Aygıt bağlantısı kesilmiş ve bir veya daha fazla harita verileri değişti çalışıyoruz. Eğer program çıkarsanız sizin değişiklikler kaybolacak. Eğer programı kapatmak istediğinize emin misiniz?";
                        case languageRomanian:
                            return "Lucrați deconectat de la aparat și-a schimbat una sau mai multe date cartografice. Dacă ieșiți programul modificările vor fi pierdute. Sunteți sigur că doriți să închideți programul?";
                        case languageRussian:
                            return "Вы работаете отключен от устройства и изменить одно или несколько картографических данных. Если вы выйдите из программы все изменения будут потеряны. Вы уверены, что хотите закрыть программу?";
                        case languageIndonesian:
                            return "Anda bekerja terputus dari perangkat dan mengubah satu atau lebih data peta. Jika Anda keluar program perubahan Anda akan hilang. Apakah Anda yakin Anda ingin menutup program?";
                        case "hi":
                            return "आप डिवाइस से काम कर काट रहे हैं और एक या एक से अधिक नक्शा डेटा बदल गया. यदि आप प्रोग्राम से बाहर निकलें अपने परिवर्तनों को खो जाएगा. क्या आप यकीन है कि आप इस कार्यक्रम को बंद करना चाहते हैं?";
                        case languageJapanese:
                            return "あなたは、デバイスから接続を切断され、1つまたは複数のマップデータを変更し取り組んでいます。あなたがプログラムを終了した場合、変更内容は失われます。あなたがプログラムを終了してもよろしいですか？";
                        default:
                            return sInput;
                    }
                // Several returns in this block contain "\n\n", which places a blank line before
                // the last sentence inside the returned text. The caller therefore gets the line
                // breaks already built into the translation and does not need to add them.
                case msg11:
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            // The "\n" escapes are part of the literal, so the returned string
                            // holds real newline characters. A caller that logs or compares this
                            // text sees those characters too.
                            return "Una versione più recente della Z-Mapper è disponibile per il download. Vuoi scaricare ora?\n\nIl programma si chiude.";
                        case languageSpanish:
                            return "Una versión más reciente del Z-Mapper está disponible para su descarga. ¿Desea descargarlo ahora?\n\nEl programa se cerrará.";
                        case languageFrench:
                            return "Une nouvelle version du Z-Mapper est disponible gratuitement en téléchargement. Voulez-vous la télécharger maintenant?\n\nLe programme va se fermer.";
                        case languageGerman:
                            return "Eine neuere Version des Z-Mapper ist zum Download verfügbar. Wollen Sie sie jetzt herunterladen?\n\nDas Programm wird geschlossen.";
                        case "ar":
                            // The Arabic text here also carries "\n" escapes between its
                            // sentences. This gives it line breaks within a right-to-left string.
                            return "الإصدار الأحدث من [Z-Mapper] يتوفر للتحميل.\nهل تريد تحميل عليه الآن؟\n\nسوف يتم إغلاق البرنامج.";
                        case languagePortuguese:
                            return "Uma nova versão do Z-Mapper está disponível para download. Você quer baixá-lo agora?\n\nO programa será fechado.";
                        case languageGreek:
                            return "Μια νεώτερη έκδοση του Ζ-Mapper είναι διαθέσιμη για download. Θέλετε να την κατεβάσετε τώρα? Το πρόγραμμα θα κλείσει.";
                        case languagePolish:
                            return "Nowsza wersja Z-Mapper jest dostępny do pobrania. Chcesz go ściągnąć?\n\nProgram zostanie zamknięty.";
                        case languageTurkish:
                            return "Z-Mapper Eşleştiricisi daha yeni bir sürümünü indirmek için kullanılabilir. Şimdi yüklemek ister misiniz?\n\nProgram kapanacak.";
                        case languageRomanian:
                            return "O versiune mai nouă de Z-Mapper este disponibil pentru download. Vrei să-l descărcați acum?\n\nProgramul se va închide.";
                        case languageRussian:
                            return "Новая версия Z-Mapper доступна для загрузки. Хотите скачать его сейчас?\n\nПрограмма будет закрыта.";
                        case languageIndonesian:
                            return "Versi terbaru dari Z-Mapper juga tersedia untuk di-download. Apakah Anda ingin men-download sekarang?\n\nProgram akan menutup.";
                        case "hi":
                            return "प्रतिचित्रण Z - फाई का एक नया संस्करण डाउनलोड के लिए उपलब्ध है. क्या आप इसे डाउनलोड करना चाहते हैं?\n\nकार्यक्रम बंद हो जाएगा.";
                        case languageJapanese:
                            return "Z-Mapper 新しいバージョンがダウンロード可能です。あなたが今、それをダウンロードしてもよろしいですか？\n\nこのプログラムは終了します。";
                        default:
                            return sInput;
                    }
                // This is the title paired by name with msg11. Like every title key here, it is
                // matched on its own exact value.
                case msg11t: // New version available
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "Nuova versione disponibile";
                        case languageSpanish:
                            return "Nueva versión disponible";
                        case languageFrench:
                            return "Nouvelle version disponible";
                        case languageGerman:
                            return "Neue Version verfügbar";
                        case "ar":
                            return "نسخة جديدة متاحة";
                        case languagePortuguese:
                            return "Nova versão disponível";
                        case languageGreek:
                            return "Μία νέα έκδοση είναι διαθέσιμη";
                        case languagePolish:
                            return "Nowa wersja";
                        case languageTurkish:
                            return "Mevcut Yeni Sürüm";
                        case languageRomanian:
                            return "Noua versiune disponibil";
                        case languageRussian:
                            return "Новая версия доступна";
                        case languageIndonesian:
                            return "Versi baru tersedia";
                        case "hi":
                            return "नया संस्करण";
                        case languageJapanese:
                            return "利用できる新バージョン";
                        default:
                            return sInput;
                    }
                // This is a prompt text ending in a colon, which is most translations keep at the
                // end. The string is returned as is, so any text-entry prompt built from it shows
                // the colon exactly as written in the literal.
                case msg12: // "Please enter an RPM limit value:";
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "Inserisci un valore limite di giri:";
                        case languageSpanish:
                            return "Por favor, introduzca el valor límite de RPM:";
                        case languageFrench:
                            return "S'il vous plaît entrer la valeur limite RPM:";
                        case languageGerman:
                            return "Bitte geben Sie RPM Grenzwert:";
                        case "ar":
                            return "من فضلك ادخل RPM قيمة الحد:";
                        case languagePortuguese:
                            return "Por favor insira RPM valor limite:";
                        case languageGreek:
                            return "Παρακαλώ εισάγετε τιμή περιοριστή στροφών κινητ RPM :";
                        case languagePolish:
                            return "Proszę wprowadzić wartość graniczną obrotów:";
                        case languageTurkish:
                            return "RPM limit değeri girin:";
                        case languageRomanian:
                            return "Vă rugăm să introduceți valoarea-limită de RPM:";
                        case languageRussian:
                            return "Пожалуйста, введите RPM предельные значения:";
                        case languageIndonesian:
                            return "Masukkan nilai batas RPM:";
                        case "hi":
                            return "RPM सीमा मान दर्ज करें:";
                        case languageJapanese:
                            // The Japanese prompt ends with the full-width colon "：", a different
                            // character from the ":" that ends the other prompts in this block.
                            return "RPMの制限値を入力してください：";
                        default:
                            return sInput;
                    }
                // This is a short notice with no question or newline. It is handled exactly like
                // the other blocks, with the key text as the fallback for any culture without a
                // case.
                case msg13: // "This function is not available for this model.";
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "Questa funzione non è disponibile per questo modello.";
                        case languageSpanish:
                            return "Esta función no está disponible para este modelo.";
                        case languageFrench:
                            return "Cette fonction n'est pas disponible pour ce modèle.";
                        case languageGerman:
                            return "Diese Funktion ist bei diesem Modell nicht verfügbar.";
                        case "ar":
                            return "هذه الميزة غير متوفرة لهذا الطراز.";
                        case languagePortuguese:
                            return "Este recurso não está disponível para este modelo.";
                        case languageGreek:
                            return "Αυτό η λειτουργία δεν είναι διαθέσιμη για το μοντέλο αυτό.";
                        case languagePolish:
                            return "Ta funkcja nie jest dostępna dla tego modelu.";
                        case languageTurkish:
                            return "Bu özellik, bu model için geçerli değildir.";
                        case languageRomanian:
                            return "Această caracteristică nu este disponibilă pentru acest model.";
                        case languageRussian:
                            return "Эта функция доступна не для этой модели.";
                        case languageIndonesian:
                            return "Fitur ini tidak tersedia untuk model ini.";
                        case "hi":
                            return "यह सुविधा इस मॉडल के लिए उपलब्ध नहीं है.";
                        case languageJapanese:
                            return "この機能は、このモデルでは使用できません。";
                        default:
                            return sInput;
                    }
                // Most translations in this block keep the "\n" and "\n\n" breaks, which separate
                // the three sentences into lines within the message box. Where a literal has no
                // escapes, its sentences run on one line.
                case msg14: // "You are about to change the factory TC parameters.\nAre you sure you want to switch modes?\n\nYour TC map is about to be overwritten!";
                    switch (fUserCultureName)
                    {
                        case languageItalian:
                            return "Stai per modificare i parametri di fabbrica TC.\nSei sicuro di voler passare da una modalità?\n\nLa mappa TC sta per essere sovrascritto!";
                        case languageSpanish:
                            return "Usted está a punto de cambiar los parámetros de cooperación técnica de la fábrica.\n¿Seguro que quieres cambiar los modos?\n\nSu mapa TC está a punto de ser sobreescritos!";
                        case languageFrench:
                            return "Vous êtes sur le point de modifier les paramètres d'usine de TC.\nÊtes-vous sûr de vouloir changer de mode?\n\nVotre carte TC est sur \u200B\u200Ble point d'être écrasé!";
                        case languageGerman:
                            return "Du bist um die werkseitigen TC Parameter zu ändern.\nSind Sie sicher, dass Sie den Modus zu wechseln?\n\nIhr TC Karte ist über überschrieben werden!";
                        case "ar":
                            return "كنت على وشك أن تغيير المعلمات TC المصنع. هل أنت متأكد أنك تريد أن تتحول وسائط؟ TC الخاص الخريطة هي على وشك أن تكون الكتابة!";
                        case languagePortuguese:
                            return "Você está prestes a mudar os parâmetros de TC de fábrica.\nTem certeza de que quer mudar os modos?\n\nSeu mapa TC está prestes a ser reescrito!";
                        case languageGreek:
                            return "Είστε έτοιμος να αλλάξετε τις εργοστασιακές παραμέτρους ελέγχου πρόσφυσης (TC). Είστε βέβαιοι ότι θέλετε να τις αλλάξετε; Ο χάρτης σας TC  θα αντικατασταθεί!";
                        case languagePolish:
                            return "Masz zamiar zmienić parametry TC fabryczne.\nCzy na pewno chcesz zmienić tryb?\n\nTwoja mapa TC ma być nadpisane!";
                        case languageTurkish:
                            return "Sen fabrika TC parametrelerini değiştirmek üzeresiniz.\nEğer modları arasında geçiş yapmak istediğinizden emin misiniz?\n\nSizin TC harita yazılmasını üzere!";
                        case languageRomanian:
                            return "Sunteți pe cale de a modifica parametrii de TC din fabrică.\nSunteți sigur că doriți să comutați modurile?\n\nHarta TC este pe cale de a fi suprascrise!";
                        case languageRussian:
                            return "Вы собираетесь изменить параметры завода ТС.\nВы уверены, что хотите переключить режимы?\n\nВаш TC карте, которые будут перезаписаны!";
                        case languageIndonesian:
                            return "Anda akan mengubah parameter TC pabrik.\nApakah Anda yakin Anda ingin mengaktifkan mode?\n\nPeta TC Anda akan ditimpa!";
                        case "hi":
                            return "आप कर रहे हैं के बारे में कारखाने TC मानकों को बदलने के.\nक्या आप सुनिश्चित करें कि आप मोड स्विच करना चाहते हैं?\n\nआपका टीसी नक्शा अधिलेखित हो के बारे में है!";
                        case languageJapanese:
                            return "あなたは、工場出荷時のTCのパラメータを変更しようとしています。\nあなたはモードを切り替えてもよろしいですか？\n\nあなたのTCのマップが上書きされようとしている！";
                        default:
                            return sInput;
                    }
                // Any non-empty text that is not one of the twenty keys comes back unchanged, and
                // the method raises no error and logs nothing. It can therefore be called on any
                // string, and text without a translation passes straight through.
                default:
                    return sInput;
            }
        }
    }
}
