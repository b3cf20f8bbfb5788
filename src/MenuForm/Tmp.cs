namespace DolphinTextEditorMenu.MenuForm { class Tmp {} }
