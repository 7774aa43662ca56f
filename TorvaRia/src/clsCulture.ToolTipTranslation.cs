/*
 * Turns a tooltip key into text in the user's language using two nested string switches. The outer
 * switch picks the tooltip by the exact value of sInput. The inner switch picks a translation by
 * the exact value of the class field fUserCultureName. Both compare whole strings with ordinal,
 * case-sensitive equality, so a key or culture name that differs only in letter case or trailing
 * text matches nothing. If either switch finds no match, the caller's own string is returned
 * unchanged, so unlisted cultures and unknown keys still get readable text. Nothing is written or
 * cached; the result depends only on the two strings at call time.
 */
using System.Windows.Forms;

namespace TorvaRia
{
    public partial class clsCulture
    {
        /// <summary>
        /// There are three possible results: "" for an empty input, a fixed translation when both
        /// sInput and fUserCultureName hit a case, and otherwise sInput itself. sInput must not be
        /// null, because its Length is read before anything else. Example: with sInput equal to
        /// tip4 and fUserCultureName equal to languageSpanish, the outer switch enters the tip4
        /// block and the inner switch returns "Salir del programa.". With the same key and a
        /// culture name that no inner case lists, control falls to that block's break, leaves the
        /// outer switch and reaches the last return, giving back sInput.
        /// </summary>
        public string TranslateToolTip(string sInput)
        {
            // An empty key returns at once, so neither switch runs and fUserCultureName is never
            // read. The result for an empty string is therefore fixed here and does not depend on
            // what values the tip constants hold.
            if (sInput.Length == 0)
            {
                // Empty in, empty out, whatever the current culture. Callers can pass a blank
                // tooltip through without checking it first.
                return "";
            }
            else
            {


                // Every case label in a C# string switch must be a compile-time constant, so tip1
                // to tip31 are constant strings. The compiler rejects two labels with the same
                // value, so a new tooltip constant that repeats an existing value will not build.
                // Matching is exact, ordinal equality on the whole string. A caller must therefore
                // pass exactly the constant's text, with no extra spaces and no change of case, or
                // the lookup falls through to default.
                switch (sInput)
                {
                    // The tip1 block is about loading a saved map from the computer. Each block
                    // from here through tip30 has the same shape. An inner switch on
                    // fUserCultureName returns that culture's text. A culture that no inner case
                    // lists falls to the break after the block and ends at the last return with
                    // sInput. Every block's returns are plain string literals, so changing a
                    // translation means editing only that one line.
                    case tip1:
                        // The inner case labels are also constants and must be distinct within one
                        // switch. languageItalian, languageSpanish, languageFrench,
                        // languageGerman, languagePortuguese, languageGreek, languagePolish,
                        // languageTurkish, languageRomanian, languageRussian, languageIndonesian
                        // and languageJapanese, plus the literals "ar" and "hi", make fourteen
                        // cultures. Each block from tip1 to tip30 lists these same fourteen. To
                        // add a culture, add a case to every block; any block that lacks it falls
                        // back to sInput for that culture.
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Carica mappa salvata dal computer.";
                            case languageSpanish: return "Cargar mapa guardado en su ordenador.";
                            case languageFrench: return "Chargez carte enregistrée sur votre ordinateur.";
                            case languageGerman: return "Laden gespeicherter Karte von Ihrem Computer.";
                            // The Arabic entries use the literal culture name "ar" rather than a
                            // named constant. Matching is still exact and case-sensitive, so
                            // values such as "AR" or "ar-SA" do not hit this case and fall back to
                            // sInput. The same literal appears in every translated block, so
                            // changing the expected name means editing all thirty of them.
                            case "ar": return "تحميل الخريطة المحفوظة من جهاز الكمبيوتر الخاص بك.";
                            case languagePortuguese: return "Carregar mapa salvo no seu computador.";
                            case languageGreek: return "Φορτώστε αποθηκευμένο χάρτη από τον υπολογιστή σας.";
                            case languagePolish: return "Wczytaj zapisaną mapę z komputera.";
                            case languageTurkish: return "Bilgisayarınızdan kaydettiğiniz harita yükleyin.";
                            case languageRomanian: return "Încărcați harta salvat pe computer.";
                            case languageRussian: return "Загрузить сохраненные карты с вашего компьютера.";
                            case languageIndonesian: return "Memuat peta disimpan dari komputer Anda.";
                            // The Hindi entries use the literal "hi" in the same way as "ar", so
                            // the same exact-match rule applies. A region-qualified name does not
                            // match. The Devanagari text is returned as stored, with an ASCII full
                            // stop at the end.
                            case "hi": return "अपने कंप्यूटर से बचाया नक्शे लोड.";
                            // The Japanese entries end with the full-width "。" instead of an ASCII
                            // period. Most blocks keep that ending, so edits stay consistent with
                            // the rest of the table if they do the same.
                            case languageJapanese: return "お使いのコンピュータから保存したマップをロードします。";
                        }
                        // Reached only when fUserCultureName matched none of the fourteen inner
                        // cases. The break leaves the outer switch, and control lands on the last
                        // return, which gives back sInput. C# does not let one case section fall
                        // into the next, so this break, or a return, is required after every block
                        // that has an inner switch.
                        break;
                    // The tip2 block is about saving the current map to the computer, the
                    // counterpart of tip1's loading text. As in every block, the case order inside
                    // the inner switch does not matter to the result; only the exact culture value
                    // decides which line is returned.
                    case tip2:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Salva mappa corrente al computer.";
                            case languageSpanish: return "Guardar mapa actual en el equipo.";
                            case languageFrench: return "Enregistrer carte à votre ordinateur.";
                            case languageGerman: return "Speichern der aktuellen Karte, um Ihren Computer.";
                            case "ar": return "حفظ الخريطة الحالية لجهاز الكمبيوتر الخاص بك.";
                            case languagePortuguese: return "Salvar mapa atual para o seu computador.";
                            case languageGreek: return "Αποθήκευση τρέχοντος χάρτη στον υπολογιστή σας.";
                            case languagePolish: return "Zapisz aktualną mapę do komputera.";
                            case languageTurkish: return "Bilgisayarınıza güncel harita kaydedin.";
                            case languageRomanian: return "Salvați harta curentă la computer.";
                            case languageRussian: return "Сохранить текущую карту на своем компьютере.";
                            case languageIndonesian: return "Menyimpan peta saat ini ke komputer Anda.";
                            case "hi": return "आपके कंप्यूटर के लिए वर्तमान मानचित्र सहेजें.";
                            case languageJapanese: return "お使いのコンピュータに現在のマップを保存します。";
                        }
                        break;
                    // The tip3 block is about clearing all map values. Example: with
                    // fUserCultureName equal to languageIndonesian, TranslateToolTip(tip3) enters
                    // this block and returns "Hapus semua nilai peta.". With languageIndonesian
                    // but a key not among the tip constants, the default case returns the key
                    // unchanged.
                    case tip3:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Cancella tutti i valori della mappa.";
                            case languageSpanish: return "Borrar todos los valores del mapa.";
                            case languageFrench: return "Effacer toutes les valeurs de carte.";
                            case languageGerman: return "Löschen Sie alle Map-Werten.";
                            case "ar": return "مسح كافة القيم الخريطة.";
                            case languagePortuguese: return "Limpar todos os valores do mapa.";
                            case languageGreek: return "Καταργήστε όλες τις τιμές του χάρτη.";
                            case languagePolish: return "Wyczyścić wszystkie wartości map.";
                            case languageTurkish: return "Tüm harita değerleri temizleyin.";
                            case languageRomanian: return "Goliți toate valorile harta.";
                            case languageRussian: return "Очистить все карты значения.";
                            case languageIndonesian: return "Hapus semua nilai peta.";
                            case "hi": return "सभी नक्शे मूल्यों को साफ़ करें.";
                            case languageJapanese: return "すべてのマップの値をクリアします。";
                        }
                        break;
                    // The tip4 block is about exiting the program. The blank line before this
                    // inner switch's closing brace has no effect. An unmatched culture still
                    // reaches the break below and then the last return.
                    case tip4:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "All'uscita dal programma.";
                            case languageSpanish: return "Salir del programa.";
                            case languageFrench: return "Sortir du programme.";
                            case languageGerman: return "Beenden Sie Program.";
                            case "ar": return "إنهاء البرنامج.";
                            case languagePortuguese: return "Sair do programa.";
                            case languageGreek: return "Έξοδος Προγράμματος.";
                            case languagePolish: return "Wyjdź z programu.";
                            case languageTurkish: return "Programı çıkın.";
                            case languageRomanian: return "Ieșiți din program.";
                            case languageRussian: return "Выход из программы.";
                            case languageIndonesian: return "Keluar dari Program.";
                            case "hi": return "प्रोग्राम से बाहर निकलें.";
                            case languageJapanese: return "プログラムを終了。";

                        }
                        break;
                    // The tip5 block is about the fuel adjustment at the current operating point,
                    // as read from the fuel map. These strings are longer than the earlier ones.
                    // The switch puts no limit on length, and the whole literal is returned as
                    // stored.
                    case tip5:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Adeguamento carburante al punto di lavoro attuale, come riferito dalla mappa del carburante.";
                            case languageSpanish: return "Ajuste de Combustible en el punto de operación actual, como se indica en el mapa de combustible.";
                            case languageFrench: return "Ajustement du carburant au point de fonctionnement courant, comme référencé à partir de la carte de carburant.";
                            case languageGerman: return "Fuel Anpassung an aktuelle Betriebspunkt, wie aus dem Treibstoff Map referenziert.";
                            case "ar": return "ضبط الوقود عند نقطة التشغيل الحالي، المشار إليها اعتبارا من خريطة الوقود.";
                            case languagePortuguese: return "Ajuste de combustível em ponto de operação atual, como referenciado a partir do Mapa do combustível.";
                            case languageGreek: return "Ρύθμιση Καυσίμου στο τρέχον σημείο λειτουργίας, όπως αναφέρεται από τον χάρτη καυσίμου.";
                            case languagePolish: return "Regulacja paliwa przy obecnym punkcie pracy, wymieniona z mapy paliwa.";
                            case languageTurkish: return "Geçerli işletim noktada Yakıt Ayarı gibi Yakıt Harita başvurulan.";
                            case languageRomanian: return "Ajustarea combustibilului la punctul curent de exploatare, care se face trimitere de la Harta de combustibil.";
                            case languageRussian: return "Топливо настройки на текущую рабочую точку, как ссылка из топливного карты.";
                            case languageIndonesian: return "Bahan bakar penyesuaian pada titik operasi saat ini, sebagai direferensikan dari peta bahan bakar.";
                            case "hi": return "मौजूदा ऑपरेटिंग बिंदु पर ईंधन समायोजन, ईंधन के रूप में नक्शे से संदर्भित है.";
                            case languageJapanese: return "現在の動作点での燃料調整など燃料マップから参照。";
                        }
                        break;
                    // The tip6 block is about the current air/fuel ratio read by the Z-AFM sensor.
                    // The name Z-AFM is kept in Latin letters in every entry of this block,
                    // including the Greek, Russian, Hindi and Japanese ones, so a search for that
                    // name finds every language's line.
                    case tip6:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Corrente d'aria / carburante come letto da Z-AFM sensore.";
                            case languageSpanish: return "Air actual / combustible leída por Z-AFM sensor.";
                            case languageFrench: return "Air / heure actuelle Fuel Ratio lue par Z-AFM capteur.";
                            case languageGerman: return "Aktuelle Luft / Kraftstoff-Verhältnis von Z-AFM-Sensor ausgelesen.";
                            case "ar": return "طيران حاليا / نسبة الوقود للقراءة بواسطة Z-AFM الاستشعار.";
                            case languagePortuguese: return "Air corrente / relação de combustível como lido por Z-AFM sensor.";
                            case languageGreek: return "Τρέχουσα Αναλογία αέρα/καυσίμου  όπως διαβάζεται από τον αισθητήρα Z-AFM .";
                            case languagePolish: return "Ta Air / paliwowej czytana przez Z-AFM czujnika.";
                            case languageTurkish: return "Z-AFM sensör tarafından okunur Mevcut Hava / Yakıt Oranı.";
                            case languageRomanian: return "Aer curent / carburant în citire de Z-AFM senzor.";
                            case languageRussian: return "Данной соотношением воздух / топливо, как читать Z-AFM датчик.";
                            case languageIndonesian: return "Rasio udara bahan-bakar saat ini sebagai telah dibaca oleh sensor Z-AFM.";
                            case "hi": return "वर्तमान वायु / ईंधन अनुपात के रूप में z-AFM संवेदक द्वारा पढ़ा.";
                            case languageJapanese: return "Z-AFMのセンサで読み取ったように、現在の空気/燃料比。";
                        }
                        break;
                    // The tip7 block is about switching RPM-versus-throttle tracking on or off.
                    // The abbreviation RPM stays in Latin letters in every entry here, including
                    // Russian, Greek and Japanese. A "/" separates the on and off words in every
                    // entry except the Indonesian and Japanese ones, which write them without
                    // spaces around the slash.
                    case tip7:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Attiva / Disattiva RPM vs monitoraggio del gas.";
                            case languageSpanish: return "Activar / Desactivar RPM vs seguimiento del acelerador.";
                            case languageFrench: return "Activer / Désactiver le RPM vs suivi d'accélérateur.";
                            case languageGerman: return "Aktivieren / Deaktivieren RPM vs Gas Tracking-Systems.";
                            case "ar": return "تمكين / تعطيل تعقب RPM مقابل خنق.";
                            case languagePortuguese: return "Activar / Desactivar RPM vs controle do acelerador.";
                            case languageGreek: return "Ενεργοποίηση / απενεργοποίηση RPM έναντι παρακολούθησης γκαζιού.";
                            case languagePolish: return "Włącz / Wyłącz RPM vs śledzenie przepustnicy.";
                            case languageTurkish: return "RPM vs Gaz izlemeyi etkinleştirme / devre dışı bırakın.";
                            case languageRomanian: return "Activează / Dezactivează RPM Raport de urmărire a clapetei de accelerație.";
                            case languageRussian: return "Включение / выключение RPM против дроссельной заслонки слежения.";
                            case languageIndonesian: return "Mengaktifkan/menonaktifkan RPM vs Throttle pelacakan.";
                            case "hi": return "सक्षम / अक्षम RPM बनाम थ्रॉटल ट्रैकिंग.";
                            case languageJapanese: return "RPM対スロットル追跡を有効/無効にします。";
                        }
                        break;
                    // The tip8 block is about current engine RPM. Unlike tip7, not every entry
                    // keeps the abbreviation: the Russian and Japanese lines spell the idea out in
                    // their own words, while the Greek line adds "(RPM)" in brackets. Example:
                    // with languageGerman the result is "Aktuelle Motor RPM.".
                    case tip8:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Corrente del motore RPM.";
                            case languageSpanish: return "RPM del motor.";
                            case languageFrench: return "RPM Courant moteur.";
                            case languageGerman: return "Aktuelle Motor RPM.";
                            case "ar": return "RPM موتور الحالي.";
                            case languagePortuguese: return "RPM Motor atual.";
                            case languageGreek: return "Τρέχουσα τιμή στροφών κινητήρα (RPM) .";
                            case languagePolish: return "Ta RPM silnika.";
                            case languageTurkish: return "Akım Motor RPM.";
                            case languageRomanian: return "Curent Motor RPM.";
                            case languageRussian: return "Данной оборотов двигателя.";
                            case languageIndonesian: return "RPM Motor saat ini.";
                            case "hi": return "वर्तमान मोटर RPM.";
                            case languageJapanese: return "現在のエンジン回転数。";
                        }
                        break;
                    // The tip9 block is about the current throttle plate position. Only the Greek
                    // entry adds the abbreviation "(TPS)". That abbreviation then appears in the
                    // tip11 and tip12 texts in most languages.
                    case tip9:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Attuale di posizione farfalla piastra.";
                            case languageSpanish: return "Aceleración actual posición de la placa.";
                            case languageFrench: return "La position actuelle du papillon des gaz.";
                            case languageGerman: return "Aktuelle Drosselklappe Position.";
                            case "ar": return "الوظيفة الحالية خنق وحة.";
                            case languagePortuguese: return "Posição da placa atual do acelerador.";
                            case languageGreek: return "Τρέχουσα θέση πεταλούδας γκαζιού (TPS).";
                            case languagePolish: return "Aktualna pozycja płyta przepustnicy.";
                            case languageTurkish: return "Mevcut gaz kelebeği plakasının pozisyonu.";
                            case languageRomanian: return "Curent de accelerație placa de poziție.";
                            case languageRussian: return "Текущее положение пластины дроссельной заслонки.";
                            case languageIndonesian: return "Posisi throttle piring saat ini.";
                            case "hi": return "वर्तमान गला घोंटना प्लेट की स्थिति.";
                            case languageJapanese: return "現在のスロットルプレートの位置。";
                        }
                        break;
                    // The tip10 block is about opening the diagnostics and calibration window.
                    // Like the other blocks, it returns only text; it does not open any window or
                    // change state when it is looked up.
                    case tip10:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Aprire Diagnostica e finestra di calibrazione.";
                            case languageSpanish: return "Abra la ventana Diagnóstico y Calibración.";
                            case languageFrench: return "Ouvrez Diagnostic et fenêtre d'étalonnage.";
                            case languageGerman: return "Öffnen Diagnose und Kalibrierung Window.";
                            case "ar": return "فتح نافذة المعايرة وتشخيص.";
                            case languagePortuguese: return "Diagnóstico e abrir janela de calibração.";
                            case languageGreek: return "Ανοίξτε το παράθυρο διάγνωσης και καλιμπραρίσματος.";
                            case languagePolish: return "Diagnostyka i otworzyć okno kalibracji.";
                            case languageTurkish: return "Teşhis ve Kalibrasyon Penceresi açın.";
                            case languageRomanian: return "Deschideți Diagnosticare și fereastra de calibrare.";
                            case languageRussian: return "Откройте диагностики и калибровки окна.";
                            case languageIndonesian: return "Buka diagnostik dan kalibrasi jendela.";
                            case "hi": return "निदान और अंशांकन विंडो खोलें.";
                            case languageJapanese: return "診断およびキャリブレーション·ウィンドウを開きます。";
                        }
                        break;
                    // The tip11 block is the first step of the throttle calibration texts: close
                    // the throttle and confirm that the diagnostics label shows TPS = OK. Most
                    // entries keep "TPS = OK" in Latin letters. The Turkish and Hindi entries
                    // render part of it in their own words. Edits should keep the label wording
                    // the same across tip11 and tip12.
                    case tip11:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Chiudere la valvola a farfalla e confermare l'etichetta Diagnostics visualizza TPS = OK.";
                            case languageSpanish: return "Cierre el acelerador y confirme la etiqueta de Diagnóstico muestra TPS = OK.";
                            case languageFrench: return "Fermez le papillon et confirmer l'étiquette Diagnostics affiche TPS = OK.";
                            case languageGerman: return "Schließen Sie die Drosselklappe und bestätigen die Diagnose Label zeigt TPS = OK.";
                            case "ar": return "إغلاق خنق وتأكيد التشخيص يعرض التسمية TPS = OK.";
                            case languagePortuguese: return "Fechar o acelerador e confirmar o rótulo de Diagnóstico exibe TPS = OK.";
                            case languageGreek: return "Κλείστε το γκάζι και επιβεβαιώστε την ένδειξη ετικέτας TPS = OK.";
                            case languagePolish: return "Zamknąć przepustnicę i potwierdzić etykietę Diagnostics wyświetla TPS = OK.";
                            case languageTurkish: return "Gaz kapatın ve Tanılama etiketi onaylamak TPS görüntüler = Tamam.";
                            case languageRomanian: return "Închideți accelerația și confirma eticheta de diagnosticare TPS = OK.";
                            case languageRussian: return "Закройте газа и подтвердить Диагностика метка отображает TPS = OK.";
                            case languageIndonesian: return "Dekat throttle dan mengkonfirmasi label diagnostik menampilkan TPS = OK.";
                            case "hi": return "गला घोंटना बंद और निदान लेबल की पुष्टि प्रदर्शित करता है टीपीएस = ठीक है.";
                            case languageJapanese: return "スロットルを閉じて、診断ラベルを確認するには、TPSを表示= OK。";
                        }
                        break;
                    // The tip12 block is the second calibration step: open the throttle fully and
                    // confirm the same TPS = OK label as in tip11. Example: with languageFrench,
                    // TranslateToolTip(tip12) returns the French line beginning "Ouvrez
                    // l'accélérateur à fond", and with an unlisted culture it returns tip12's own
                    // value.
                    case tip12:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Aprire l'acceleratore fino in fondo e verificare l'etichetta Diagnostics visualizza TPS = OK.";
                            case languageSpanish: return "Abra el acelerador hasta el final y confirmar la etiqueta de Diagnóstico muestra TPS = OK.";
                            case languageFrench: return "Ouvrez l'accélérateur à fond et vérifiez l'étiquette Diagnostics affiche TPS = OK.";
                            case languageGerman: return "Öffnen Sie die Drosselklappe ganz und bestätigen Sie die Diagnose-Label zeigt TPS = OK.";
                            case "ar": return "فتح خنق كل وسيلة وتأكيد التشخيص يعرض التسمية TPS = OK.";
                            case languagePortuguese: return "Abra o acelerador todo o caminho e confirmar o rótulo de Diagnóstico exibe TPS = OK.";
                            case languageGreek: return "Ανοίξτε τελείως το γκάζι σε όλη του τη διαδρομή και να επιβεβαιώστε την ένδειξη ετικέτας TPS = OK.";
                            case languagePolish: return "Otworzyć przepustnicę do końca i potwierdzić etykieta Diagnostics wyświetla TPS = OK.";
                            case languageTurkish: return "Gaz tüm yol açın ve Tanılama etiket TPS görüntüler Onaylamak = Tamam.";
                            case languageRomanian: return "Deschideți clapeta complect și confirma Diagnostics afișează TPS = OK.";
                            case languageRussian: return "Откройте дроссельную заслонку полностью и подтвердить Диагностика метка отображает TPS = OK.";
                            case languageIndonesian: return "Membuka throttle sepanjang jalan dan mengkonfirmasi label diagnostik menampilkan TPS = OK.";
                            case "hi": return "गला घोंटना सभी तरह खोलें और पुष्टि निदान लेबल टीपीएस प्रदर्शित करता है = ठीक है.";
                            case languageJapanese: return "スロットルを完全に開き、診断ラベルがTPS表示確認= OK。";
                        }
                        break;
                    // The tip13 block is about saving the calibration after the closed and open
                    // throttle steps from tip11 and tip12. The wording depends on those two texts,
                    // so changing their steps may mean changing this block in every language as
                    // well.
                    case tip13:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Dopo l'acceleratore chiuso procedura / Open utilizzando i pulsanti sopra, Salva la calibrazione.";
                            case languageSpanish: return "Después de que el acelerador cerrado / procedimiento abierto con los botones de arriba, Save calibración.";
                            case languageFrench: return "Après le papillon des gaz fermé procédure / Ouvrir à l'aide des boutons ci-dessus, Save étalonnage.";
                            case languageGerman: return "Nachdem die Drosselklappe geschlossen / Offenes Verfahren mit den Tasten oben Kalibrierung speichern.";
                            case "ar": return "بعد خنق مغلق الداخلي / فتح باستخدام الأزرار أعلاه، حفظ المعايرة.";
                            case languagePortuguese: return "Após o acelerador fechado procedimento / Open usando os botões acima, Save calibração.";
                            case languageGreek: return "Μετά την εκτέλεση της διαδικασίας  γκάζι κλειστό / ανοικτό  χρησιμοποιώντας τα κουμπιά παραπάνω, Αποθήκευση βαθμονόμησης (καλιμπραρίσματος).";
                            case languagePolish: return "Po przepustnica zamknięta / otwarta procedurę, korzystając z przycisków powyżej, Zapisz kalibrację.";
                            case languageTurkish: return "Gaz kelebeği düğmeleri yukarıdaki kullanarak Aç / yordamı Kapalı sonra, kalibrasyon kaydedin.";
                            case languageRomanian: return "După procedura de închis /deschis clapeta de accelerație, Salvați calibrarea.";
                            case languageRussian: return "После дросселя закрытого / открытого процедуру с помощью кнопки выше, сохранить калибровку.";
                            case languageIndonesian: return "Setelah throttle tertutup/terbuka prosedur menggunakan tombol di atas, menyimpan kalibrasi.";
                            case "hi": return "बाद गला घोंटना बंद ओपन / बटन का उपयोग करके उपरोक्त प्रक्रिया, अंशांकन सहेजें.";
                            case languageJapanese: return "スロットルは、ボタンを上にして/ Openプロシージャを閉じた後、キャリブレーションを保存します。";
                        }
                        break;
                    // The tip14 block is about reading the gear sensor positions and calibrating
                    // the device. As with every translated block, a culture missing from this
                    // inner switch alone would show tip14's own value while other tooltips still
                    // appear translated.
                    case tip14:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Legge i vostri ingranaggi bici sensori posizioni e di calibrare questo dispositivo.";
                            case languageSpanish: return "Lee sus engranajes de bicicletas sensores de posición y calibra el dispositivo.";
                            case languageFrench: return "Lit vos engrenages vélo capteurs positions et d'étalonner cet appareil.";
                            case languageGerman: return "Liest Ihr Fahrrad Gänge Sensoren Positionen und Kalibriert dieses Gerät.";
                            case "ar": return "يقرأ الدراجة الخاصة بك التروس أجهزة استشعار مواقف ومعايرة هذا الجهاز.";
                            case languagePortuguese: return "Lê engrenagens de sua moto posições sensores e calibra este dispositivo.";
                            case languageGreek: return "Διαβάζει τις θέσεις των αισθητήρων ταχυτήτων κιβωτίου  και βαθμονομεί  τη συσκευή.";
                            case languagePolish: return "Czyta się czujniki przekładnie rowerów pozycje i kalibruje to urządzenie.";
                            case languageTurkish: return "Senin bisiklet vites sensörleri pozisyonları okur ve bu cihaz kalibre.";
                            case languageRomanian: return "Citește motocicleta dvs. roți dințate senzori de poziții și Calibrează acest dispozitiv.";
                            case languageRussian: return "Считывает ваш велосипед передачами датчиками позициях и Калибрует этом устройстве.";
                            case languageIndonesian: return "Membaca sepeda Anda gigi Sensor posisi dan mengatur perangkat ini.";
                            case "hi": return "अपनी बाइक गियर सेंसर पदों पढ़ता है और इस डिवाइस calibrates.";
                            case languageJapanese: return "あなたのバイクギアのセンサーの位置を読み込んで、この装置のキャリブレーションを行います。";
                        }
                        break;
                    // The tip15 block is about the target AFR at the current operating point, as
                    // read from the target AFR map. AFR stays in Latin letters in every entry. The
                    // Greek line explains it in brackets and ends without a period, unlike most of
                    // the other entries here.
                    case tip15:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Obiettivo AFR al punto di lavoro attuale, come riferito dalla AFR destinazione Mappa.";
                            case languageSpanish: return "Target AFR en valor actual, como se indica en el Mapa Target AFR.";
                            case languageFrench: return "Cible AFR au point de fonctionnement courant, comme référencé à partir de la carte cible AFR.";
                            case languageGerman: return "Ziel AFR am aktuellen Betriebspunkt, wie aus dem Target AFR Map referenziert.";
                            case "ar": return "الهدف AFR عند نقطة التشغيل الحالي، المشار إليها اعتبارا من خريطة AFR الهدف.";
                            case languagePortuguese: return "Alvo AFR no ponto de operação atual, como referenciado a partir do AFR Alvo Mapa.";
                            case languageGreek: return "Στόχος AFR (επιθυμητός λόγος αέρα/καυσίμου) στο τρέχον σημείο λειτουργίας, όπως αναφέρεται από τον Χάρτη Target AFR";
                            case languagePolish: return "Target AFR przy aktualnym punkcie pracy, jak odwoływać się od docelowego AFR mapie.";
                            case languageTurkish: return "Geçerli işletim noktada Hedef AFR gibi Hedef AFR Harita başvurulan.";
                            case languageRomanian: return "Tinta AFR la punctul curent de exploatare, care este referențat de la AFR țintă harta.";
                            case languageRussian: return "Целевая AFR на текущий момент операционная, как указано в целевой AFR карты.";
                            case languageIndonesian: return "Target AFR pada titik operasi saat ini, sebagai direferensikan dari peta AFR Target.";
                            case "hi": return "मौजूदा ऑपरेटिंग बिंदु पर लक्ष्य AFR, के रूप में लक्ष्य AFR मानचित्र से संदर्भित है.";
                            case languageJapanese: return "現在の動作点におけるターゲットAFRは、ターゲットとしてAFRマップから参照。";
                        }
                        break;
                    // The tip16 block is about the global TC adjustment taken from the TC adjust
                    // switch. TC stays in Latin letters in most entries. The Hindi line writes it
                    // in Devanagari, so a search for "TC" alone misses that entry.
                    case tip16:
                        // fUserCultureName is read again in each block because each block has its
                        // own inner switch. Nothing is stored between calls, so a culture change
                        // made between two calls is seen by the next call.
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Regolazione globale TC da Switch TC Regola.";
                            case languageSpanish: return "Global ajuste de TC TC Interruptor de Ajuste.";
                            case languageFrench: return "Mondiale de réglage de TC TC commutateur de réglage.";
                            case languageGerman: return "Globale TC Einstellung von TC Adjust Switch.";
                            case "ar": return "TC العالمية من التكيف تبديل ضبط TC.";
                            case languagePortuguese: return "TC ajuste global do TC Mudar Ajustar.";
                            case languageGreek: return "Παγκόσμια προσαρμογή TC από Switch TC Adjust.";
                            case languagePolish: return "Globalna korekta TC od TC Adjust Switch.";
                            case languageTurkish: return "TC Ayar Anahtarı gelen Küresel TC ayarı.";
                            case languageRomanian: return "Ajustare globală de TC folosind buton TC Reglare.";
                            case languageRussian: return "Глобальные настройки TC от переключателя TC Adjust.";
                            case languageIndonesian: return "Penyesuaian TC global dari TC menyesuaikan Switch.";
                            case "hi": return "ग्लोबल टीसी समायोजन टीसी समायोजित स्विच से.";
                            case languageJapanese: return "TC調整スイッチからグローバルTC調整。";

                        }
                        break;
                    // The tip17 block is about starting a data collection session. It belongs to
                    // the session group with tip18 (stop) and tip24 (end and display data).
                    // Keeping the session wording alike across the three blocks keeps the related
                    // tooltips consistent in each language.
                    case tip17:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Iniziare la raccolta dei dati di sessione.";
                            case languageSpanish: return "Comienza Sesión de recopilación de datos.";
                            case languageFrench: return "Commencer la session de collecte de données.";
                            case languageGerman: return "Beginnen Data Collection Session.";
                            case "ar": return "تبدأ الدورة مجموعة البيانات.";
                            case languagePortuguese: return "Comece a sessão de coleta de dados.";
                            case languageGreek: return "Εκκινήστε περίοδο καταγραφής και συλλογής δεδομένων.";
                            case languagePolish: return "Rozpoczęcie sesji pobierania danych.";
                            case languageTurkish: return "Veri Toplama Oturum başlayın.";
                            case languageRomanian: return "Incepe sesiunea de data colectie.";
                            case languageRussian: return "Начало сбора данных сессии.";
                            case languageIndonesian: return "Mulai sesi pengumpulan Data.";
                            case "hi": return "डेटा संग्रह सत्र शुरू.";
                            case languageJapanese: return "データ収集セッションを開始します。";
                        }
                        break;
                    // The tip18 block is about stopping the data collection session. Example: with
                    // languageRussian, TranslateToolTip(tip18) returns "Остановить сбор данных
                    // сессии.". With the literal "hi" it returns the Hindi line. Any other culture
                    // value gives back tip18's own value.
                    case tip18:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Arresto di raccolta dei dati di sessione.";
                            case languageSpanish: return "Detener sesión de recolección de datos.";
                            case languageFrench: return "Fin de session de collecte de données.";
                            case languageGerman: return "Stoppen Sie Data Collection Session.";
                            case "ar": return "وقف البيانات كوكتيل الدورة.";
                            case languagePortuguese: return "Pare de dados Sessão de Coleta.";
                            case languageGreek: return "τήστε περίοδο καταγραφής και συλλογής δεδομένων.";
                            case languagePolish: return "Zatrzymaj sesji pobierania danych.";
                            case languageTurkish: return "Veri Toplama Oturum durdurun.";
                            case languageRomanian: return "Oprește sesiunea de data colectie.";
                            case languageRussian: return "Остановить сбор данных сессии.";
                            case languageIndonesian: return "Berhenti Data koleksi sesi.";
                            case "hi": return "डेटा संग्रह सत्र बंद करो.";
                            case languageJapanese: return "データ収集セッションを停止します。";
                        }
                        break;
                    // The tip19 block is about applying the suggested fuel adjustments to the
                    // current fuel map. It uses the same map vocabulary as tip5 and tip22, so
                    // changing the term for the fuel map means editing those blocks as well.
                    case tip19:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Applica la regolazione carburante suggerito di Mappa del carburante corrente.";
                            case languageSpanish: return "Aplicar ajustes sugeridos al mapa de combustible de combustible actual.";
                            case languageFrench: return "Appliquer les réglages de carburant proposées à la carte carburant actuel.";
                            case languageGerman: return "Bewerben Empfohlene Kraftstoff Anpassungen aktuellen Kraftstoff-Karte.";
                            case "ar": return "تطبيق التعديلات المقترح إدخالها على خريطة الوقود الوقود الحالية.";
                            case languagePortuguese: return "Aplicar ajustes sugeridos para combustível Mapa combustível atual.";
                            case languageGreek: return "Εφαρμόστε Προτεινόμενες Προσαρμογές καυσίμου στον τρέχοντα χάρτη καυσίμου.";
                            case languagePolish: return "Sugerowane zastosowanie Regulacja paliwa do aktualnej mapy paliwa.";
                            case languageTurkish: return "Geçerli Yakıt Harita Önerilen Yakıt Düzeltmesi Uygula.";
                            case languageRomanian: return "Aplicarea ajustărilor sugerate de combustibil la harta de combustibil curent.";
                            case languageRussian: return "Применить Предлагаемые топлива Корректировка текущей карты топлива.";
                            case languageIndonesian: return "Menerapkan menyarankan bahan bakar penyesuaian saat ini bahan bakar peta.";
                            case "hi": return "सुझाव वर्तमान ईंधन का नक्शा ईंधन समायोजन लागू.";
                            case languageJapanese: return "現在の燃料マップに推奨燃料マップを適用します。";
                        }
                        break;
                    // The tip20 block is about selecting the entire map. Example: with
                    // languagePolish the result is "Wybierz całą mapę."; with languageTurkish it
                    // is "Tüm haritayı seçin.". The blank line before this inner switch's closing
                    // brace has no effect.
                    case tip20:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Selezionare intera mappa.";
                            case languageSpanish: return "Seleccione el mapa entero.";
                            case languageFrench: return "Sélectionnez la carte entière.";
                            case languageGerman: return "Wählen gesamte Karte.";
                            case "ar": return "حدد كامل الخريطة.";
                            case languagePortuguese: return "Selecione mapa inteiro.";
                            case languageGreek: return "Επιλέξτε ολόκληρο το χάρτη.";
                            case languagePolish: return "Wybierz całą mapę.";
                            case languageTurkish: return "Tüm haritayı seçin.";
                            case languageRomanian: return "Selectați întreaga hartă.";
                            case languageRussian: return "Выберите всю карту.";
                            case languageIndonesian: return "Pilih seluruh peta.";
                            case "hi": return "पूरे नक्शे का चयन करें.";
                            case languageJapanese: return "マップ全体を選択します。";

                        }
                        break;
                    // The tip21 block is about displaying recorded air/fuel ratios. The Greek
                    // entry uses the abbreviation AFR, and the Japanese entry uses "A/F", where
                    // most other entries write the ratio out in words. The lookup does not care
                    // about these differences; it only returns the stored line.
                    case tip21:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Visualizza registrati aria / carburante rapporti.";
                            case languageSpanish: return "Mostrar los aire / combustible.";
                            case languageFrench: return "Afficher enregistrées air / carburant.";
                            case languageGerman: return "Anzeigen des aufgezeichneten Luft / Kraftstoff-Verhältnisse.";
                            case "ar": return "عرض سجلت الهواء / الوقود النسب.";
                            case languagePortuguese: return "Mostrar gravadas ar / combustível rácios.";
                            case languageGreek: return "Εμφάνιση καταγραφόμενων τιμών AFR.";
                            case languagePolish: return "Wyświetlanie zapisanych powietrze / paliwo proporcjach.";
                            case languageTurkish: return "Kaydedilen Hava / Yakıt Oranları görüntüleyin.";
                            case languageRomanian: return "Afișarea de aer/carburant rație.";
                            case languageRussian: return "Отображение записанных коэффициенты воздуха / топлива.";
                            case languageIndonesian: return "Menampilkan rekaman udara bahan-bakar rasio.";
                            case "hi": return "प्रदर्शन दर्ज वायु / ईंधन अनुपात.";
                            case languageJapanese: return "記録されたA/Fの表示。";
                        }
                        break;
                    // The tip22 block is about showing the calculated fuel adjustments needed to
                    // reach the target AFRs. Entries differ in letter case for the plural
                    // abbreviation, such as "AFRs" and "AFRS". These are display strings only, so
                    // the difference does not affect matching, which is based solely on the keys.
                    case tip22:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Mostra gli adeguamenti carburante calcolati necessari per realizzare AFRS bersaglio.";
                            case languageSpanish: return "Muestra los ajustes de combustible calculados necesarios para realizar AFR objetivo.";
                            case languageFrench: return "Montrer les ajustements calculés de carburant nécessaires à la réalisation RAS cibles.";
                            case languageGerman: return "Zeigen die berechneten Kraftstoff notwendigen Anpassungen Ziel AFRS realisieren.";
                            case "ar": return "عرض تعديلات الوقود المحسوبة اللازمة لتحقيق الهدف AFRs.";
                            case languagePortuguese: return "Mostrar os ajustamentos de combustível calculados necessários para realizar AFRs alvo.";
                            case languageGreek: return "Εμφάνιση των υπολογισθέντων τιμών προσαρμογής καυσίμου που απαιτούνται για την επίτευξη επιθυμητών AFR .";
                            case languagePolish: return "Pokaż obliczonych korekt paliwowych potrzebnych do realizacji AFRS docelowych.";
                            case languageTurkish: return "Hedef Silahlı Kuvvetler gerçekleştirmek için gerekli hesaplanan yakıt ayarlamaları göster.";
                            case languageRomanian: return "Arată cele ajustările calculate de combustibil necesare pentru a realiza AFR țintă.";
                            case languageRussian: return "Показать рассчитывается топлива корректировок, необходимых для реализации целевых AFRs.";
                            case languageIndonesian: return "Menunjukkan bahan bakar dihitung penyesuaian yang diperlukan untuk merealisasikan target AFRs.";
                            case "hi": return "दिखाएँ ईंधन की गणना करने के लिए लक्ष्य AFRs एहसास आवश्यक समायोजन.";
                            case languageJapanese: return "ターゲットAFRSを実現するために必要な計算された燃料の調整を表示します。";
                        }
                        break;
                    // The tip23 block is about displaying the target air/fuel ratio map. The Greek
                    // line has no closing period, like tip15's Greek line. Returned text is not
                    // trimmed or otherwise changed, so spacing and punctuation appear exactly as
                    // written here.
                    case tip23:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Visualizzare il rapporto aria / carburante Mappa.";
                            case languageSpanish: return "Mostrar los objetivo aire/combustible mapa.";
                            case languageFrench: return "Afficher air / carburant carte.";
                            case languageGerman: return "Anzeige Soll-Luft / Kraftstoff-Verhältnis anzeigen.";
                            case "ar": return "عرض الهدف الهواء / الوقود نسبة الخريطة.";
                            case languagePortuguese: return "Mostrar ar alvo / mapa relação de combustível.";
                            case languageGreek: return "Εμφάνιση επιθυμητού στόχου AFR";
                            case languagePolish: return "Ostatnia powietrze docelowy / map paliwowej.";
                            case languageTurkish: return "Hedef hava / yakıt oranı haritası görüntüler.";
                            case languageRomanian: return "Afișarea harta țintă raportului de aer/combustibil.";
                            case languageRussian: return "Показать воздушных целей / карта топливу.";
                            case languageIndonesian: return "Menampilkan sasaran udara bahan-bakar rasio peta.";
                            case "hi": return "लक्ष्य हवा / ईंधन अनुपात नक्शा प्रदर्शित करें.";
                            case languageJapanese: return "目標空気/燃料マップを表示します。";
                        }
                        break;
                    // The tip24 block is about ending the data collection session and displaying
                    // the data, the last of the session texts with tip17 and tip18. An unlisted
                    // culture here, as in the others, ends at the last return with tip24's own
                    // value.
                    case tip24:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Fine sessione di raccolta dati e visualizzazione dati.";
                            case languageSpanish: return "Terminar Sesión de recopilación de datos y presentación de datos.";
                            case languageFrench: return "Fin de la session de collecte de données et des données d'affichage.";
                            case languageGerman: return "Ende der Datenerhebung Sitzung und Anzeige von Daten.";
                            case "ar": return "إنهاء دورة البيانات جمع وعرض البيانات.";
                            case languagePortuguese: return "Terminar dados sessão de coleta de dados e de vídeo.";
                            case languageGreek: return "Τέλος περιόδου συλλογής δεδομένων και απεικόνιση δεδομένων.";
                            case languagePolish: return "Koniec sesji zbierania danych i wyświetlania.";
                            case languageTurkish: return "Veri toplama oturumu ve ekran verileri bitirin.";
                            case languageRomanian: return "Încheiați sesiunea de colectare de date și afișați resultate.";
                            case languageRussian: return "Завершить сеанс передачи данных сбора и отображения данных.";
                            case languageIndonesian: return "Mengakhiri sesi pengumpulan data dan menampilkan data.";
                            case "hi": return "डेटा संग्रह सत्र और प्रदर्शन डेटा समाप्त.";
                            case languageJapanese: return "データ収集セッションと表示データを終了します。";
                        }
                        break;
                    // The tip25 block is about gear-dependent fuel adjustment. It is paired in
                    // meaning with tip30's gear-dependent TC adjustment, so wording changes in one
                    // often call for a matching change in the other for each of the fourteen
                    // cultures.
                    case tip25:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Gear regolazione dipendente dai combustibili.";
                            case languageSpanish: return "Gear ajuste de combustible dependiente.";
                            case languageFrench: return "Réglage de vitesse dépend de carburant.";
                            case languageGerman: return "Gangabhängig Kraftstoff Anpassung.";
                            case "ar": return "التعديل العتاد الوقود التابعة.";
                            case languagePortuguese: return "Engrenagem de ajuste de combustível dependente.";
                            case languageGreek: return "Προσαρμογή καυσίμου ανά ταχύτητα.";
                            case languagePolish: return "Osprzęt zależna regulacja paliwa.";
                            case languageTurkish: return "Dişli bağlı yakıt ayarı.";
                            case languageRomanian: return "Ajustarea de angrenaj dependente de combustibil.";
                            case languageRussian: return "Коробка передач зависимой регулировки топлива.";
                            case languageIndonesian: return "Gear bahan bakar tergantung penyesuaian.";
                            case "hi": return "गियर निर्भर ईंधन समायोजन.";
                            case languageJapanese: return "ギア依存燃料調整。";
                        }
                        break;
                    // The tip26 block is about the status of the Z-AFM module. Like tip6, it keeps
                    // the module name in Latin letters. Example: with languageGerman the result is
                    // "Status Z-AFM-Modul.".
                    case tip26:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Stato di Z-AFM modulo.";
                            case languageSpanish: return "Estado de la Z-AFM módulo.";
                            case languageFrench: return "Statut du Z-module de l'AFM.";
                            case languageGerman: return "Status Z-AFM-Modul.";
                            case "ar": return "حالة Z-AFM حدة.";
                            case languagePortuguese: return "Status de Z-AFM módulo.";
                            case languageGreek: return "Κατάσταση της μονάδας Z-AFM (καταγραφικό).";
                            case languagePolish: return "Status Z-AFM modułu.";
                            case languageTurkish: return "Z-AFM modülü durumu.";
                            case languageRomanian: return "Status de Z-AFM Module.";
                            case languageRussian: return "Статус Z-AFM модуль.";
                            case languageIndonesian: return "Status Z-AFM modul.";
                            case "hi": return "Z-AFM मॉड्यूल की स्थिति.";
                            case languageJapanese: return "Z-AFMのモジュールの状態。";
                        }
                        break;
                    // The tip27 block is about the length of the spark cut for each gear shift.
                    // Like every block from tip1 on, its inner switch has no default case.
                    // Fallback for unlisted cultures comes only from the break after it and the
                    // last return.
                    case tip27:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Lunghezza della scintilla per ridurre i tempi di cambio marcia.";
                            case languageSpanish: return "Duración de la chispa por reducir el tiempo de cambio de marcha.";
                            case languageFrench: return "Longueur d'étincelle de réduire le temps par changement de vitesse.";
                            case languageGerman: return "Länge des Funkens geschnitten pro Gangwechsel.";
                            case "ar": return "قطع طول الوقت شرارة التحول في العتاد.";
                            case languagePortuguese: return "Comprimento da centelha reduzir o tempo por mudança de marcha.";
                            case languageGreek: return "Διάρκεια χρόνου αποκοπής ανά ταχύτητα.";
                            case languagePolish: return "Długość iskry skróciliśmy czas na zmianę biegów.";
                            case languageTurkish: return "Kıvılcım uzunluğu vites başına zaman kesebilir.";
                            case languageRomanian: return "Durata reducerii de timpul de scânteie la schimbarea vitezei.";
                            case languageRussian: return "Длина искры сократить время на переключение передач.";
                            case languageIndonesian: return "Panjang spark memotong waktu per pergeseran gigi.";
                            case "hi": return "चिंगारी की लंबाई गियर शिफ्ट प्रति समय में कटौती.";
                            case languageJapanese: return "火花の長さは、変速あたりの時間が短縮されます。";
                        }
                        break;
                    // The tip28 block is about the base traction control parameters. It goes with
                    // tip29, the expert set, so the two blocks should keep distinct wording in
                    // each language to tell the two tooltips apart.
                    case tip28:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Base della trazione di controllo dei parametri.";
                            case languageSpanish: return "Base Parámetros de control de tracción.";
                            case languageFrench: return "Paramètres de base antipatinage.";
                            case languageGerman: return "Basis Traction Control Parameter.";
                            case "ar": return "معلمات قاعدة التحكم في الجر.";
                            case languagePortuguese: return "Base de Parâmetros de controle de tração.";
                            case languageGreek: return "Βασικοί Παράμετροι Ελέγχου Πρόσφυσης.";
                            case languagePolish: return "Parametry trakcyjne Bazy kontrolne.";
                            case languageTurkish: return "Taban Çekiş Kontrol Parametreleri.";
                            case languageRomanian: return "Parametri de baza de control de tracțiune.";
                            case languageRussian: return "Базовые параметры контроля тяги.";
                            case languageIndonesian: return "Dasar parameter kontrol traksi.";
                            case "hi": return "बेस कर्षण नियंत्रण मानकों.";
                            case languageJapanese: return "ベース·トラクション·コントロール·パラメータを設定します。";
                        }
                        break;
                    // The tip29 block is about traction control parameters for expert riders. The
                    // lookup is independent of tip28: each key is matched on its own, and neither
                    // block's result depends on the other.
                    case tip29:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Parametri di controllo di trazione per cavalieri esperti.";
                            case languageSpanish: return "Parámetros de control de tracción para jinetes expertos.";
                            case languageFrench: return "Traction paramètres de contrôle pour les riders experts.";
                            case languageGerman: return "Traktionskontrolle Parameter für erfahrene Reiter.";
                            case "ar": return "الجر المعلمات السيطرة على الدراجين الخبراء.";
                            case languagePortuguese: return "Parâmetros de controle de tração para pilotos experientes.";
                            case languageGreek: return "Παράμετροι ελέγχου πρόσφυσης για έμπειρους αναβάτες.";
                            case languagePolish: return "Przyczepność parametry kontroli zawodników ekspertów.";
                            case languageTurkish: return "Uzman biniciler için Çekiş kontrol parametreleri.";
                            case languageRomanian: return "Aderenta parametrii de control pentru motocicliști profesioniști.";
                            case languageRussian: return "Антипробуксовочная система параметров для экспертов всадников.";
                            case languageIndonesian: return "Parameter kontrol traksi untuk ahli pengendara.";
                            case "hi": return "विशेषज्ञ सवार के लिए नियंत्रण के मानकों ट्रैक्शन.";
                            case languageJapanese: return "専門家のライダーのためのトラクション制御パラメータを。";
                        }
                        break;
                    // The tip30 block is about gear-dependent TC adjustment and is the last block
                    // with translations. Together with tip25, it completes the gear-dependent
                    // pair. Its break, like the others, sends unlisted cultures to the last
                    // return.
                    case tip30:
                        switch (fUserCultureName)
                        {
                            case languageItalian: return "Gear regolazione TC dipendente.";
                            case languageSpanish: return "Gear ajuste TC dependiente.";
                            case languageFrench: return "Réglage de vitesse dépend de TC.";
                            case languageGerman: return "Gangabhängig TC Einstellung.";
                            case "ar": return "التعديل العتاد TC التابعة.";
                            case languagePortuguese: return "Engrenagem ajuste TC dependente.";
                            case languageGreek: return "Ρύθμιση Ελεγχου Πρόσφυσης ανά ταχύτητα.";
                            case languagePolish: return "Bieg zależy dostosowanie TC.";
                            case languageTurkish: return "Dişli bağımlı TC ayarı.";
                            case languageRomanian: return "Ajustarea de angrenaj dependentă de TC.";
                            case languageRussian: return "Коробка передач зависимой регулировки ТС.";
                            case languageIndonesian: return "Gear tergantung penyesuaian TC.";
                            case "hi": return "गियर निर्भर TC समायोजन.";
                            case languageJapanese: return "ギア依存TC調整。";
                        }
                        break;
                    // tip31 has no inner switch. It returns sInput for every culture, so its text
                    // is shown as given whatever fUserCultureName holds. Its label still takes up
                    // the constant's value in the outer switch, so that value must stay distinct
                    // from tip1 to tip30.
                    case tip31:
                        return sInput;
                    // Any non-empty string that equals none of the tip constants lands here and is
                    // returned as passed in. Text that was never registered as a tip constant
                    // still shows, just untranslated.
                    default:
                        return sInput;


                }
                // Reached only through the break of a block from tip1 to tip30, that is, a known
                // key with a culture that block does not list. The compiler needs a return here,
                // because those breaks make the end of the switch reachable; without it the method
                // would not build. Returning sInput makes the key's own text the fallback display
                // text.
                return sInput;
            }
        }


    }
}
