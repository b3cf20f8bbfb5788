/*
 * Builds an in-memory word table with one string column per supported language and uses it to
 * switch interface strings from one language to another. TranslateLine scans every row for a cell
 * equal to the given text in any language column. It returns that row's cell in the target column,
 * or the text unchanged when nothing matches. TranslateForm walks a control tree, plus the
 * ToolStrip and menu item trees inside it, and passes each Text and ToolTipText through the string
 * Translate extension. The table is filled once in the constructor, so later lookups always see
 * the same rows, and row order decides which row wins when a string appears in more than one row.
 */
using System;
using System.Windows.Forms;
using System.Data;

using DolphinTextEditorMenu.Properties;
using DolphinTextEditorMenu.MenuForm;

namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// Each instance builds and keeps its own copy of the word table in its constructor, so lookups
    /// need no further setup and no table is shared between instances.
    /// </summary>
    public class Translate
    {
        /// <summary>
        /// The word table. Its columns are English, Japanese, Brazilian Portuguese and Serbian, in
        /// that order, named by the Title of each Language value. It stays null until
        /// InitialiseWords runs.
        /// </summary>
        private DataTable fWords;
        /// <summary>
        /// Owning data set for fWords; InitialiseWords adds the table to this set's Tables
        /// collection instead of creating a standalone DataTable.
        /// </summary>
        private DataSet fWordList = new DataSet();

        public Translate()
        {
            // Must complete before any TranslateLine call, because TranslateLine reads fWords.Rows
            // and a null table would fail there.
            InitialiseWords();
        }

        public string TranslateLine(string text)
        {
            // The saved Language setting is used directly as the target column name, so it must
            // equal one of the four names created in CreateLanguageFields; the DataRow indexer
            // throws ArgumentException for a column name the table does not have.
            return TranslateLine(text, Settings.Default.Language);
        }

        /// <summary>
        /// Matching is exact and case-sensitive through string ==, with no trimming, so "  Word
        /// count" and "Word count" are separate keys. Every column is searched, so text already
        /// shown in any language can be moved to another: with translateTo naming the English
        /// column, "Prored" matches the Line spacing row and returns "Line spacing".
        /// </summary>
        public string TranslateLine(string text, string translateTo)
        {
            // Empty text has nothing to translate.
            if (string.IsNullOrEmpty(text))
            {
                // The input itself is returned, so null stays null and is not turned into an empty
                // string.
                return text;
            }

            // Rows are scanned in insertion order and the first match returns, so a repeated
            // string resolves to its earliest row. "Sentença" is in both the Sentence case row and
            // the later Sentence wrap row, and translating it to Japanese gives "センテンス ケース" from
            // the earlier one.
            foreach (DataRow row in fWords.Rows)
            {
                // Each cell is cast from object to string. Every row added in InitialiseWords
                // fills all four columns with strings, so the cast holds for every row of this
                // table.
                foreach (string item in row.ItemArray)
                {
                    if (item == text)
                    {
                        // The result comes from the matching row's target column, whatever column
                        // the match was found in; a match in the Japanese column and a match in
                        // the English column of one row give the same result.
                        return row[translateTo].ToString();
                    }
                }
            }

            // Text with no row, such as numbers, file names or user content, passes through as it
            // came in.
            return text;
        }

        /// <summary>
        /// This column order must match the position of values in every object array added in
        /// InitialiseWords, because Rows.Add assigns an array's values to columns by position.
        /// </summary>
        private void CreateLanguageFields(DataTable table)
        {
            table.Columns.Add(Language.English.Title(), typeof(string));
            table.Columns.Add(Language.Japanese.Title(), typeof(string));
            table.Columns.Add(Language.BrazilianPortuguese.Title(), typeof(string));
            table.Columns.Add(Language.Serbian.Title(), typeof(string));
        }

        /// <summary>
        /// Entry point for a whole form or container; the tree walk runs with layout suspended on
        /// the root control only.
        /// </summary>
        public void TranslateForm(Control form)
        {
            // Suspending layout stops the many Text changes below from each triggering a relayout
            // of the form.
            form.SuspendLayout();

            try
            {
                ApplyLanguageToControls(form);
            }
            finally
            {
                // Placed in finally so that layout is resumed even when translating some control
                // throws.
                form.ResumeLayout();
            }
        }

        /// <summary>
        /// Depth-first walk over the control tree. A child with children is entered by the
        /// recursive call before the type checks below look at it, and the call translates that
        /// child's own Text first.
        /// </summary>
        private void ApplyLanguageToControls(Control control)
        {
            // Apply language to self.
            control.Text = control.Text.Translate();

            // Controls without children are handled only by the checks in this loop; controls with
            // children are also entered by the recursive call.
            foreach (Control c in control.Controls)
            {
                // Apply language to child controls.
                if (c.HasChildren)
                {
                    ApplyLanguageToControls(c);
                }

                // Apply language to toolstrip components.
                if (c is ToolStrip)
                {
                    // ToolStrip items live in the strip's Items collection, not in Controls, so
                    // they are reached only by this separate walk over texts and tooltips.
                    ApplyLanguageToToolStrip(c as ToolStrip);
                }

                // Apply language to context menus.
                if (c is ContextMenuStrip)
                {
                    // ContextMenuStrip derives from ToolStrip, so this cast succeeds and the same
                    // strip walk is used.
                    ApplyLanguageToToolStrip(c as ToolStrip);
                }

                // Only translate non-textbox strings.
                if (!(c is RichTextBox) && !(c is TextBox) && c.Text != "")
                {
                    // Skipping TextBox and RichTextBox keeps a box whose content happens to equal
                    // an entry, such as "Remove", from being rewritten; controls with empty Text
                    // are skipped as well.
                    c.Text = c.Text.Translate();
                }
            }
        }

        /// <summary>
        /// Translates each item's text and tooltip. An item with a drop-down, such as a
        /// ToolStripDropDownButton or a ToolStripMenuItem, has its drop-down walked too. Any other
        /// item has only its own text and tooltip translated.
        /// </summary>
        public void ApplyLanguageToToolStrip(ToolStrip toolStrip)
        {
            // First level: only the items placed directly on the strip.
            foreach (ToolStripItem button in toolStrip.Items)
            {
                button.Text = button.Text.Translate();
                button.ToolTipText = button.ToolTipText.Translate();

                if (button is ToolStripDropDownItem)
                {
                    // Second level: the drop-down's direct items are translated here, whatever
                    // their item type, before any deeper nesting is walked.
                    foreach (ToolStripItem item in (button as ToolStripDropDownItem).DropDownItems)
                    {
                        item.Text = item.Text.Translate();
                        item.ToolTipText = item.ToolTipText.Translate();

                        if (item is ToolStripMenuItem)
                        {
                            // Only ToolStripMenuItem children are walked further; the helper
                            // handles every level below this one.
                            ApplyLanguageToToolStripMenuItem(item as ToolStripMenuItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recursive walk for nesting below the second level. Each call translates one menu's
        /// direct items and descends into any that are menu items, so depth is limited only by the
        /// menu tree itself.
        /// </summary>
        private void ApplyLanguageToToolStripMenuItem(ToolStripMenuItem button)
        {
            // A menu item with no sub-items has an empty DropDownItems collection, which ends that
            // branch of the recursion.
            foreach (ToolStripItem item in button.DropDownItems)
            {
                item.Text = item.Text.Translate();
                item.ToolTipText = item.ToolTipText.Translate();

                if (item is ToolStripMenuItem)
                {
                    ApplyLanguageToToolStripMenuItem(item as ToolStripMenuItem);
                }
            }
        }

        /// <summary>
        /// Fills fWords once. Each object array holds the English, Japanese, Brazilian Portuguese
        /// and Serbian text of one string, in column order.
        /// </summary>
        private void InitialiseWords()
        {
            // Tables.Add with no name creates a table under a default name, adds it to fWordList
            // and returns it, so fWords and the set hold the same table.
            fWords = fWordList.Tables.Add();

            // Columns must exist before any row is added; an array with more values than the table
            // has columns makes Rows.Add throw.
            CreateLanguageFields(fWords);
            
            // The blank lines between groups of rows have no effect on lookup: TranslateLine scans
            // every row, and only their relative order matters when a string repeats.
            fWords.Rows.Add(new object[] { "Add to lines", "行に追加", "Adicionar a linhas", "Dodaj u linije" });
            fWords.Rows.Add(new object[] { "Append text", "文字列", "Adicionar ao texto", "Dodaj tekst iza" });
            fWords.Rows.Add(new object[] { "Prepend text", "先頭に文字列", "Adicionar antes do texto", "Dodaj tekst ispred" });
            fWords.Rows.Add(new object[] { "Append number", "段落番号", "Adicionar número", "Dodaj broj iza" });
            fWords.Rows.Add(new object[] { "Prepend number", "先頭に段落番号", "Adicionar número antes", "Dodaj broj ispred" });
            fWords.Rows.Add(new object[] { "Line spacing", "行間", "Espaço entre linhas", "Prored" });
            fWords.Rows.Add(new object[] { "Sort lines", "行の並べ替え", "Ordenar linhas", "Sortiraj linije" });
            fWords.Rows.Add(new object[] { "Text ascending", "文字列昇順", "Texto ascendente", "Tekst uzlazno" });
            fWords.Rows.Add(new object[] { "Text descending", "文字列降順", "Texto descendente", "Tekst silazno" });
            fWords.Rows.Add(new object[] { "Numeric ascending", "数値昇順", "Número ascendente", "Numerički uzlazno" });
            fWords.Rows.Add(new object[] { "Numeric descending", "数値降順", "Número descendente", "Numerički silazno" });
            fWords.Rows.Add(new object[] { "Reverse", "リバース", "Inverso", "Preokrenuti" });
            fWords.Rows.Add(new object[] { "Shuffle", "シャッフル", "Ordem aleatória", "Izmešano" });
            fWords.Rows.Add(new object[] { "Remove", "削除", "Remover", "Ukloniti" });
            fWords.Rows.Add(new object[] { "Blank Lines", "空白行", "Linhas em branco", "Prazni redovi" });
            fWords.Rows.Add(new object[] { "Duplicate lines", "重複行", "Linhas duplicadas", "Dvostruke linije" });
            fWords.Rows.Add(new object[] { "Leading characters", "行頭から○文字", "Remover caracteres a esquerda", "Vodeći znakovi" });
            fWords.Rows.Add(new object[] { "Trailing characters", "行末から○文字", "Remover caracteres a direita", "Znakovi iza" });
            fWords.Rows.Add(new object[] { "Leading spaces", "行頭の空白", "Remover espaços a esquerda", "Razmaci na početku" });
            fWords.Rows.Add(new object[] { "Trailing spaces", "行末の空白", "Remover espaços a direita", "Razmazi na kraju" });
            fWords.Rows.Add(new object[] { "Lines starting with", "行頭の○○から始まる行", "Linhas começam com", "Linije koje počinju sa" });
            fWords.Rows.Add(new object[] { "Lines ending with", "行末の○○から始まる行", "Linhas terminam com", "Linije koje završavaju sa" });
            fWords.Rows.Add(new object[] { "Change case", "ケースを変更", "Alterar caixa", "Promeni veličinu" });
            fWords.Rows.Add(new object[] { "Upper", "大文字", "Alta", "Velika" });
            fWords.Rows.Add(new object[] { "Lower", "小文字", "Baixa", "Mala" });
            fWords.Rows.Add(new object[] { "Title", "タイトル ケース", "Título", "Naslov" });
            fWords.Rows.Add(new object[] { "Sentence", "センテンス ケース", "Sentença", "Rečenica" });
            fWords.Rows.Add(new object[] { "Invert", "大文字と小文字を反転", "Inverter", "Obrnuti" });
            fWords.Rows.Add(new object[] { "Random", "ランダム", "Randômico", "Slučajan" });
            fWords.Rows.Add(new object[] { "Katakana", "カタカナ", "Katakana", "Katakana" });
            fWords.Rows.Add(new object[] { "Hiragana", "ひらがな", "Hiragana", "Hiragana" });
            fWords.Rows.Add(new object[] { "Halfwidth", "半角", "Halfwidth", "Pola širine" });
            fWords.Rows.Add(new object[] { "Fullwidth", "全角", "Fullwidth", "Puna širina" });
            fWords.Rows.Add(new object[] { "Align", "整形", "Alinhar", "Poređati" });
            fWords.Rows.Add(new object[] { "Left", "左揃え", "À esquerda", "Levo" });
            fWords.Rows.Add(new object[] { "Right", "右揃え", "À direita", "Desno" });
            fWords.Rows.Add(new object[] { "Center", "左右中央揃え", "Centralizar", "Centar" });
            fWords.Rows.Add(new object[] { "Clean", "クリーン", "Limpar", "Čisto" });
            fWords.Rows.Add(new object[] { "Convert to plain text", "プレーン文字列に変換", "Converter a texto simples", "Pretvori u običan tekst" });
            fWords.Rows.Add(new object[] { "Remove HTML tags", "HTMLタグを削除", "Remover tags HTML", "Uklanjanje HTML oznaka" });
            fWords.Rows.Add(new object[] { "Remove BBCode tags", "BBコードタグを削除", "Remover tags BBCode", "Uklanjanje BBCode oznake" });
            fWords.Rows.Add(new object[] { "Wrap", "折り返し", "Quebra", "Granica" });
            // A second Sentence row. TranslateLine returns the first match, so the English
            // "Sentence" always resolves to the earlier row with "センテンス ケース" and never to this
            // one.
            fWords.Rows.Add(new object[] { "Sentence", "センテンス", "Sentença", "Rečenica" });
            fWords.Rows.Add(new object[] { "Word", "英単語途中改行 無", "Palavra", "Reč" });
            fWords.Rows.Add(new object[] { "Character", "英単語途中改行 有", "Caracter", "Karakter" });
            fWords.Rows.Add(new object[] { "Other", "その他", "Outros", "Drugi" });
            fWords.Rows.Add(new object[] { "Repeat text", "文字列の繰り返し", "Repetir texto", "Ponovite tekst" });
            fWords.Rows.Add(new object[] { "Word count", "文字カウント", "Contagem de palavras", "Broj reči" });
            fWords.Rows.Add(new object[] { "Get file names", "ファイル名を取得", "Coletar nome dos arquivos", "Nabavite imena fajlova" });
            fWords.Rows.Add(new object[] { "Join up lines", "行の結合", "Unir linhas", "Spojite linije" });
            
            fWords.Rows.Add(new object[] { "Options...", "オプション...", "Opções...", "Opcije ..." });
            fWords.Rows.Add(new object[] { "Donate / purchase...", "寄付/購入...", "Doação / compra...", "Donirajte / kupite ..." });
            fWords.Rows.Add(new object[] { "Hide / show menu items...", "メニュー項目の表示/非表示の設定...", "Ocultar / Mostrar ítens de menu....", "Sakrij / Prikaži opcije menija ..." });
            // Repeats the earlier Options... row word for word. The earlier row is the one
            // matched, and both rows give the same result.
            fWords.Rows.Add(new object[] { "Options...", "オプション...", "Opções...", "Opcije ..." });
            fWords.Rows.Add(new object[] { "Help...", "ヘルプ...", "Ajuda...", "Pomoć ..." });
            fWords.Rows.Add(new object[] { "About...", "バージョン情報...", "Sobre...", "O ..." });
            fWords.Rows.Add(new object[] { "Donate...", "寄付...", "Doar...", "Donirajte ..." });
            fWords.Rows.Add(new object[] { "Install to a memory stick...", "メモリースティックへのインストール...", "Instalar em um memory stick...", "Instalacija na USB fleš ..." });
            fWords.Rows.Add(new object[] { "Close", "終了", "Fechar", "Zatvori" });
            
            fWords.Rows.Add(new object[] { "Options", "オプション", "Opções", "Opcije" });
            fWords.Rows.Add(new object[] { "The hotkey is the keyboard shortcut that will display the text menu.", "ホット キーはメニュー項目を表示するためのキーボード ショートカットです。", "A tecla de atalho é o atalho de teclado que irá exibir o menu.", "Hotkey je prečica na tastaturi, koja prikazuje meni." });
            fWords.Rows.Add(new object[] { "Modifier", "修飾子", "Modificar", "Reč koja određuje drugu" });
            fWords.Rows.Add(new object[] { "Key", "キー", "Chave", "Ključ" });
            fWords.Rows.Add(new object[] { "Check for latest version...", "ソフトウェアの更新を確認...", "Checar versão...", "Proverite najnoviju verziju ..." });
            fWords.Rows.Add(new object[] { "Select programs to be ignored...", "メニュー項目の実行/非実行の設定...", "Selecionar os programas a ignorar...", "Odaberite programe da budu ignorisani ..." });
            fWords.Rows.Add(new object[] { "Launch when your PC starts", "スタートアップに登録", "Iniciar com o PC", "Pokrenite kada se kompjuter pokrene" });
            fWords.Rows.Add(new object[] { "Colour-code menu items", "メニュー項目にカラー アイコンを表示", "Cor dos ítens de menu", "Boje u meniju" });

            fWords.Rows.Add(new object[] { "Download new version?", "ソフトウェアの更新", "Baixar nova versão ?", "Preuzmite novu verziju?" });
            fWords.Rows.Add(new object[] { "There is a new version of Dolphin Text Editor Menu available to download.", "Dolphin Text Editor Menu の更新があります。", "Há uma nova versão do Dolphin Text Editor Menu disponível para baixar.", "Postoji nova verzija za preuzimanje." });
            fWords.Rows.Add(new object[] { "Would you like to download it now?", "今すぐダウンロードしますか？", "Gostaria de baixá-la agora ?", "Želite li da preuzmete sada?" });
            fWords.Rows.Add(new object[] { "Version checked", "ソフトウェアの更新", "Verificação de versão", "Verzija provjeriti" });
            fWords.Rows.Add(new object[] { "Your version of Dolphin Text Editor Menu is currently up-to-date.", "Dolphin Text Editor Menu の更新がありません。", "Sua versão do Dolphin Text Editor Menu está atualzada.", "Postojeća verzija je ažurna." });

            fWords.Rows.Add(new object[] { "About", "Dolphin Text Editor Menu のバージョン情報", "Sobre", "O..." });
            fWords.Rows.Add(new object[] { "Copyright", "著作権", "Copyright", "Autorsko pravo" });
            fWords.Rows.Add(new object[] { "All rights reserved", "すべての権利を保有", "Todos os direitos reservados", "Sva prava zadržana" });
            fWords.Rows.Add(new object[] { "Please post any suggestions or bug reports at:", "ご意見やバグの報告をお寄せください：", "Por favor envie qualquer sugestão ou erro a:", "Predloge ili greške dostavite na:" });
            fWords.Rows.Add(new object[] { "Thanks to http://www.visualpharm.com for the dolphin icon", "イルカのアイコンを感謝： http：//www.visualpharm.com", "Obrigado a http://www.visualpharm.com pelo ícone do golfinho", "Zahvalnost http://www.visualpharm.com za ikonicu delfina" });

            fWords.Rows.Add(new object[] { "Help", "Dolphin Text Editor Menu ヘルプ", "Ajuda", "Pomoć" });
            fWords.Rows.Add(new object[] { "Quick Start Guide", "クイック スタート ガイド", "Guia rápido", "Vodič za brzi početak" });
            fWords.Rows.Add(new object[] { "1 - Highlight the text you want to change.", "1 - 変更したい文字列をハイライトします。", "1 - Selecione o texto que deseja alterar.", "1 - Selektujte tekst koji želite da izmenite." });
            fWords.Rows.Add(new object[] { "2 - Press the chosen modifier + hotkey to display the text menu.", "2 - ホット キーでメニュー項目を表示します。", "2 - Escolha a alteração + tecla de atalho para mostrar o menu.", "2 - Pritisnite odabrani modifikator + hotkey za prikaz menija." });
            // The leading spaces are part of the key, so a control's text must start with exactly
            // the same spaces to match this row.
            fWords.Rows.Add(new object[] { "     ( The default is Ctrl+NumPad0 )", "( デフォルト ： Ctrl+NumPad0 )", "     ( O padrão é Ctrl+NumPad0 )", "(Predefinisano je Ctrl + NumPad0)" });
            fWords.Rows.Add(new object[] { "3 - Navigate to an action in the menu and and select it.", "3 - メニュー項目から動作を実行します。", "3 - Navegue a uma ação no menu e selecione.", "3 - Izaberite akciju iz menija." });
            fWords.Rows.Add(new object[] { "4 - The highlighted text will then change.", "4 - ハイライトした文字列が変更されます。", "4 - O texto selecionado será alterado.", "4 - Selektovani tekst će se promeniti." });
            fWords.Rows.Add(new object[] { "Right-click the icon in your system tray for more options.", "他のオプションについてはトレイ アイコンを右クリック", "Clique com botão direito no systray para mais opções.", "Desni klik na ikonicu u sistemskom treju za više opcija." });
            fWords.Rows.Add(new object[] { "Online Help", "オンライン ヘルプ", "Ajuda Online", "Online pomoć" });

            fWords.Rows.Add(new object[] { "Hotkey", "ホット キー", "Tecla de atalho", "Hotkey" });
            fWords.Rows.Add(new object[] { "Ignored programs", "メニュー項目の実行/非実行", "programas ignorados", "Ignorisani programi" });
            fWords.Rows.Add(new object[] { "Please tick the programs that you want the menu to ignore:", "メニュー項目の実行/非実行を設定してください：", "Por favor escolha os programas a ignorar:", "Molimo označite programe koje želite da ignoriše meni:" });
            fWords.Rows.Add(new object[] { "Programs ignored by the menu", "非実行されるプログラム", "Programas ignorados pelo menu", "Ignorisani programi od strane menija" });
            fWords.Rows.Add(new object[] { "Currently running programs", "実行されるプログラム", "Programas em execução", "Trenutno pokrenuti programi" });
            // "Ok" is the same in the English and Portuguese columns, and a match in either column
            // lands on this row.
            fWords.Rows.Add(new object[] { "Ok", "実行", "Ok", "U redu" });

            fWords.Rows.Add(new object[] { "Insert special character", "特殊文字の挿入", "Inserir caracter especial", "Umetanje posebnih znakova" });
            fWords.Rows.Add(new object[] { "Return", "戻す", "Voltar", "Povratak" });
            fWords.Rows.Add(new object[] { "Tab", "Tab", "Tab", "Kartica" });

            fWords.Rows.Add(new object[] { "Append with?", "追加する文字列を入力", "Acrescentar com?", "Dodaj iza?" });
            fWords.Rows.Add(new object[] { "Prepend with?", "先頭に追加する文字列を入力", "Acrescentar antes com?", "Dodaj ispred?" });
            fWords.Rows.Add(new object[] { "Initial number?", "開始番号を入力", "Número inicial?", "Početni broj?" });
            fWords.Rows.Add(new object[] { "How many lines?", "追加する行間隔を入力", "Quantas linhas?", "Koliko linija?" });
            fWords.Rows.Add(new object[] { "Remove how many characters?", "削除する文字数を入力", "Remover quantos caracteres?", "Uklonite koliko znakova?" });
            fWords.Rows.Add(new object[] { "Starting with?", "削除する行頭の文字列を入力", "Começando com?", "Počevši s?" });
            fWords.Rows.Add(new object[] { "Ending with?", "削除する行末の文字列を入力", "Terminado com?", "Završava sa?" });
            fWords.Rows.Add(new object[] { "Repeat how many times?", "繰り返しする回数を入力", "Repetir quantas vezes?", "Ponovite koliko puta?" });
            fWords.Rows.Add(new object[] { "Replace carriage return with?", "キャリッジ・リターンする文字列を入力", "Substitua troca de linha com?", "Zamijenite 'carriage return' s?" });
            fWords.Rows.Add(new object[] { "Wrap after how many characters?", "折り返しする文字数を入力", "Quebrar após quantos caracteres?", "Preseci liniju nakon koliko znakova?" });
            
            fWords.Rows.Add(new object[] { "Select menu items", "メニュー項目の表示/非表示", "Selecionar ítens de menu", "Odabir stavke menija" });
            fWords.Rows.Add(new object[] { "Please select the menu items that you want displayed:", "メニュー項目の表示/非表示を設定してください：", "Por favor selecione os itens de menu a mostrar:", "Molimo odaberite stavke menija koje želite prikazati:" });

            // The leading spaces make this a separate key from "Word count". Its Serbian cell has
            // none, so the text "Broj reči" matches the earlier Word count row first, and
            // translating it to Japanese gives "文字カウント" without spaces.
            fWords.Rows.Add(new object[] { "  Word count", "  文字カウント", "  Contagem de palavra", "Broj reči" });
            fWords.Rows.Add(new object[] { "Words:", "単語数：", "Palavras:", "Reči:" });
            fWords.Rows.Add(new object[] { "Non-blank characters:", "文字数 (スペースを含めない)：", "Caracteres sem espaço:", "Ne-prazni znakovi:" });
            fWords.Rows.Add(new object[] { "Spaces / tabs:", "スペース/タブ数：", "Espaços e tabs:", "Razmaci / Kartice:" });
            fWords.Rows.Add(new object[] { "Total characters:", "文字数 (スペースを含める)：", "Total de caracteres:", "Ukupno znakova:" });
            fWords.Rows.Add(new object[] { "Paragraphs:", "行数 (スペースを含めない)：", "Parágrafos:", "Paragrafi:" });
            fWords.Rows.Add(new object[] { "Blank lines:", "行数 (スペースを含める)：", "Linhas em branco:", "Prazne linije:" });
            fWords.Rows.Add(new object[] { "Total lines:", "合計行数：", "Total de linhas:", "Ukupno linija:" });
            fWords.Rows.Add(new object[] { "Copy to clipboard", "クリップボードへコピー", "Copiar ao clipboard", "Kopiraj u klipbord" });
            
            fWords.Rows.Add(new object[] { "Language...", "言語", "Idioma...", "Jezik ..." });
            // Apart from the Serbian cell, each cell names its own language, so translating
            // "English" to the Japanese column gives "日本語".
            fWords.Rows.Add(new object[] { "English", "日本語", "Português-BR", "Engleski" });
            fWords.Rows.Add(new object[] { "Choose a language", "言語を選択", "Escolha um idioma", "Odaberite jezik" });
            fWords.Rows.Add(new object[] { "Choose a language...", "言語を選択...", "Escolha um idioma...", "Odaberite jezik ..." });
            fWords.Rows.Add(new object[] { "Donate", "寄付", "Doar", "Donirajte" });
            fWords.Rows.Add(new object[] { "If you wish to purchase a license for commercial use (£4.99) or you would like to show your appreciation and contribute to further development - please click on the button below.", "商用ラインセンスの購入を希望される方、また今後の開発のため寄付を募集しております。(£4.99)", "Se você quiser comprar uma licença para uso comercial (£4.99) ou demonstrar sua satisfação e contribuir para o contínuo desenvolvimento - por favor clique no botão abaixo.", "Ako želite kupiti licencu za komercijalnu upotrebu (£5) ili želite pokazati svoju zahvalnost i doprineti daljem razvoju - kliknite na dugme ispod." });
            fWords.Rows.Add(new object[] { "Thank you!", "ありがとうございます。", "Obrigado!", "Hvala!" });
            fWords.Rows.Add(new object[] { "Donate / Purchase", "寄付/購入", "Doar / Comprar", "Donirajte / Kupnja" });

            fWords.Rows.Add(new object[] { "Failed to create the shortcut in the Start Menu.", "スタート メニューにショートカットの作成を失敗しました。", "Falha ao tentar criar atalho no Menu iniciar.", "Neuspešno pravljenje prečice na Start meniju." });
            fWords.Rows.Add(new object[] { "Please check that you have the correct permissions on this PC.", "アクセス許可を得ているか確認してください。", "Por favor verifique se você possue a correta permissão a este PC.", "Proverite da li imate ispravne dozvole na ovom kompjuteru." });
            fWords.Rows.Add(new object[] { "Startup shortcut not created", "スタートアップにショートカットは作成されていません。", "Atalho no Iniciar não criado", "Prečica za pokretanje nije napravljena" });
            fWords.Rows.Add(new object[] { "Failed to remove the shortcut in the Start Menu.", "スタート メニューのショートカットの削除を失敗しました。", "Falha ao tentar remover atalho no Menu Iniciar.", "Neuspešno uklanjanje prečice u Start meniju." });
            fWords.Rows.Add(new object[] { "Startup shortcut not removed", "スタートアップのショートカットは削除されていません。", "Atalho não removido do Iniciar", "Prečica za pokretanje nije uklonjena" });
            fWords.Rows.Add(new object[] { "Error", "エラー", "Erro", "Greška" });
            fWords.Rows.Add(new object[] { "Memory stick", "メモリースティック", "Memory stick", "Memory stick" });
            // "Folder" is identical in the English and Serbian columns, so it reaches this row
            // from either column.
            fWords.Rows.Add(new object[] { "Folder", "フォルダ", "pasta", "Folder" });
            fWords.Rows.Add(new object[] { "is already in use.", "既に使用されています。", "já está em uso.", "je već u upotrebi." });

            // These rows follow the same four-column layout as the rest, and they are found by the
            // full scan like any earlier row.
            fWords.Rows.Add(new object[] { "Asian words:", "アジアの言葉：", "Palavras Asiáticas", "Azijske reči:" });
            fWords.Rows.Add(new object[] { "Non-Asian words:", "非アジア人の言葉：", "Palavras não Asiáticas", "Neazijske reči:" });
            fWords.Rows.Add(new object[] { "Asian characters:", "アジア言語の文字：", "Caracteres Asiáticos", "Azijski znakovi:" });
            fWords.Rows.Add(new object[] { "MSWord count:", "MSWordの数：", "Contagem do MSWord", "Msword broj:" });
            fWords.Rows.Add(new object[] { "Hide the system tray icon", "システムトレイアイコンを隠す", "Ocultar o ícone da bandeja do sistema", "Skrivanje ikonice u sistemskom treju" });
            fWords.Rows.Add(new object[] { "Hide toolbar", "ツールバーを非表示", "Ocultar barra de ferramentas", "Skrivanje trake sa alatkama" });
        }
    }
}
