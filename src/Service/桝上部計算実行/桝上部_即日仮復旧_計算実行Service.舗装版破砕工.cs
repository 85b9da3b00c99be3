/*
 * Builds the rows of the 舗装版破砕工 (pavement breaking) table for one 桝上部 input record, as part of the
 * 桝上部_即日仮復旧 calculation. Thicknesses are read from the pavement make-up and recovery method
 * through 舗装Util. Each section (As, Co, special block, interlocking, L-shaped part) is added only
 * when its check passes. Every priced row pairs a quantity, formatted with ConvertTo3DP_Str_計算用,
 * with a unit and price code fetched from 単価Util for the item's 単価区分CODE and 施工区分CODE. Rows are
 * appended in a fixed order, so section label rows come before the rows they head.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.桝上部計算実行;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.桝上部計算実行
{
  // EVENT：桝上部_即日仮復旧画面 計算実行時処理
  public partial class 桝上部_即日仮復旧_計算実行Service : 計算BaseService
  {
    #region Publicメソッド

    /// <summary>
    /// 舗装版破砕工のリスト作成
    /// </summary>
    /// <param name="計算諸元"></param>
    /// <param name="item"></param>
    /// <returns></returns>
    public List<舗装版破砕工> 舗装版破砕工List作成(桝上部計算_計算諸元 計算諸元, 桝上部入力DataModel item)
    {
      // Stays empty when no check below passes, and is then returned as an empty list, not null.
      var list = new List<舗装版破砕工>();

      // As厚の取得
      decimal as厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
      // Worked out before the As check, so 表基層のAs厚の取得 and 面積計算 run even for make-ups with no As
      // layer. Only the As disposal row below uses the result.
      decimal _As舗装版破砕の舗装版破砕量 = 計算Util.面積計算(計算諸元.舗装版破砕面積, as厚);

      // Co厚の取得
      decimal co厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.舗装_復旧方法CODE);
      // Found through 体積計算, while the As quantity above goes through 面積計算. Only the Co disposal
      // row uses it.
      decimal _Co処分アスコン等処分工の重量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, co厚);

      //舗装部
      if (item.桝の種類CODE == 1 || item.桝の種類CODE == 2 || item.桝の種類CODE == 8 || item.桝の種類CODE == 9)
      {
        // Reached only for 桝の種類CODE 1, 2, 8 or 9 with L形こわしCODE 1. This is the same test as the
        // L形部 block at the end, so these two label rows always appear together or not at all.
        if (item.L形側溝_L形こわしCODE == 1)
        {
          // Label row with no Key, type or price. Only 式 and 変更不可行フラグ are set, and because it
          // comes first, the paving rows that follow sit under it.
          list.Add(new 舗装版破砕工() { 式 = "舗装部", 変更不可行フラグ = true, });
        }
      }

      //As舗装版破砕,As処分
      if (舗装Util.Is表基層にAs含む(item.舗装構成, item.舗装_復旧方法CODE))
      {
        // The breaking price depends on the "As" kind, the As thickness and the ます上部補修工
        // calculation type. The disposal price depends only on the kind and the two division
        // codes.
        var _As舗装版破砕の単価 = 単価Util.単価情報の取得_舗装版破砕工("As", as厚, item.単価区分CODE, item.施工区分CODE, CommonConst.計算タイプ.ます上部補修工);
        var _As処分アスコン等処分工の単価 = 単価Util.単価情報の取得_アスコン等処分工("As", item.単価区分CODE, item.施工区分CODE);

        // The breaking quantity is the breaking area itself, with no thickness. So the text
        // repeats the area, and the numeric formula below is left empty.
        string _As舗装版破砕工 = $"舗装版破砕工＝舗装版破砕面積＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}";
        string 計算式_数式 = string.Empty;

        // The As breaking row. Its 計算値 is the bare area, in the same format used in the text.
        list.Add(new 舗装版破砕工()
        {
          Key = CommonConst.計算Key.舗装版破砕工_As舗装版破砕工,
          タイプ = "As舗装版破砕",
          計算式_文字 = _As舗装版破砕工,
          計算式_数式 = 計算式_数式,
          式 = _As舗装版破砕工,
          計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(), // as舗装版破砕面積
          単位 = _As舗装版破砕の単価.単位,
          単価 = _As舗装版破砕の単価.単価コード,
          単価名称 = 単価Util.単価名称の取得(_As舗装版破砕の単価.CIVILコード),
          単価区分 = 単価区分判定(item.単価区分CODE),
          施工区分 = 施工区分判定(item.施工区分CODE),
          CIVILコード = _As舗装版破砕の単価.CIVILコード,
        });

        // Label text naming the two factors. The next string fills in the actual numbers.
        string _As処分_アスコン等処分工_式1 = "舗装版破砕面積×As厚";
        // Laid out as area×thickness＝quantity. Each figure is formatted the same way as 計算値, so
        // the shown result matches the stored value.
        string _As処分_アスコン等処分工_式2 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×" +
                                 $"{as厚.ConvertTo3DP_Str_計算用()}＝" +
                                 $"{_As舗装版破砕の舗装版破砕量.ConvertTo3DP_Str_計算用()}";
        // The As disposal row. 式 joins the label and numeric formulas with a newline, and タイプ is
        // also split over two lines.
        list.Add(new 舗装版破砕工()
        {
          Key = CommonConst.計算Key.舗装版破砕工_As処分アスコン等処分工,
          タイプ = "As処分" + System.Environment.NewLine + "アスコン等処分工",
          計算式_文字 = _As処分_アスコン等処分工_式1,
          計算式_数式 = _As処分_アスコン等処分工_式2,
          式 = _As処分_アスコン等処分工_式1 + System.Environment.NewLine + _As処分_アスコン等処分工_式2,
          計算値 = _As舗装版破砕の舗装版破砕量.ConvertTo3DP_Str_計算用(), // as処分アスコン等処分工の重量
          単位 = _As処分アスコン等処分工の単価.単位,
          単価 = _As処分アスコン等処分工の単価.単価コード,
          単価名称 = 単価Util.単価名称の取得(_As処分アスコン等処分工の単価.CIVILコード),
          単価区分 = 単価区分判定(item.単価区分CODE),
          施工区分 = 施工区分判定(item.施工区分CODE),
          CIVILコード = _As処分アスコン等処分工の単価.CIVILコード,
        });
      }

      //Coこわし,Co処分
      if (舗装Util.Is表基層にCo含む(item.舗装構成, item.舗装_復旧方法CODE))
      {
        // One kind key, "Co有筋" when the layer holds reinforced concrete and "Co" otherwise, drives
        // both lookups below. This keeps the breaking row and the disposal row priced for the same
        // kind.
        var updown = 舗装Util.Is表基層に有筋Co含む(item.舗装構成, item.舗装_復旧方法CODE) ? "Co有筋" : "Co";
        var _Coこわしコンクリートこわし工の単価 = 単価Util.単価情報の取得_舗装版破砕工(updown, co厚, item.単価区分CODE, item.施工区分CODE, CommonConst.計算タイプ.ます上部補修工);

        //args：値,厚み,タイプ,計算タイプ
        var _Co処分アスコン等処分工の単価 = 単価Util.単価情報の取得_アスコン等処分工(updown, item.単価区分CODE, item.施工区分CODE);

        // Same text pattern as the As breaking row: the breaking quantity is the area alone.
        string _Coこわしコンクリートこわし工 = $"舗装版破砕工＝舗装版破砕面積＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}";
        string 計算式_数式 = string.Empty;
        list.Add(new 舗装版破砕工()
        {
          Key = CommonConst.計算Key.舗装版破砕工_Coこわしコンクリートこわし工,
          タイプ = "Coこわし" + System.Environment.NewLine + "コンクリートこわし工",
          計算式_文字 = _Coこわしコンクリートこわし工,
          計算式_数式 = 計算式_数式,
          式 = _Coこわしコンクリートこわし工,
          計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(), // co舗装版破砕面積
          単位 = _Coこわしコンクリートこわし工の単価.単位,
          単価 = _Coこわしコンクリートこわし工の単価.単価コード,
          単価名称 = 単価Util.単価名称の取得(_Coこわしコンクリートこわし工の単価.CIVILコード),
          単価区分 = 単価区分判定(item.単価区分CODE),
          施工区分 = 施工区分判定(item.施工区分CODE),
          CIVILコード = _Coこわしコンクリートこわし工の単価.CIVILコード,
        });

        // Label text for the Co disposal row, using Co厚 in place of As厚.
        string _Co処分_アスコン等処分工_式1 = "舗装版破砕面積×Co厚";
        string _Co処分_アスコン等処分工_式2 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×" +
                                 $"{co厚.ConvertTo3DP_Str_計算用()}＝" +
                                 $"{_Co処分アスコン等処分工の重量.ConvertTo3DP_Str_計算用()}";
        // Unlike the As disposal row, タイプ here is the single line "Co処分".
        list.Add(new 舗装版破砕工()
        {
          Key = CommonConst.計算Key.舗装版破砕工_Co処分アスコン等処分工,
          タイプ = "Co処分",
          計算式_文字 = _Co処分_アスコン等処分工_式1,
          計算式_数式 = _Co処分_アスコン等処分工_式2,
          式 = _Co処分_アスコン等処分工_式1 + System.Environment.NewLine + _Co処分_アスコン等処分工_式2,
          計算値 = _Co処分アスコン等処分工の重量.ConvertTo3DP_Str_計算用(), // co処分アスコン等処分工の重量
          単位 = _Co処分アスコン等処分工の単価.単位,
          単価 = _Co処分アスコン等処分工の単価.単価コード,
          単価名称 = 単価Util.単価名称の取得(_Co処分アスコン等処分工の単価.CIVILコード),
          単価区分 = 単価区分判定(item.単価区分CODE),
          施工区分 = 施工区分判定(item.施工区分CODE),
          CIVILコード = _Co処分アスコン等処分工の単価.CIVILコード,
        });
      }

      //特殊ブロック部
      if (舗装Util.Is表基層に特B含む(item.舗装構成, item.舗装_復旧方法CODE))
      {
        // Special block breaking is priced through the concrete-breaking lookup, which takes no
        // thickness or kind. Its disposal below always uses "Co", whether or not reinforced
        // concrete is present.
        var _Coこわしコンクリートこわし工の単位and単価CIVILコード = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);

        //args：値,厚み,タイプ,計算タイプ
        var _Co処分アスコン等処分工の単位and単価CIVILコード = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

        // Used only inside this block. Both the breaking row and the disposal row take their
        // quantity from it.
        decimal 特B厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.舗装_復旧方法CODE);

        string _特B_Coこわしコンクリートこわし工_式1 = "舗装版破砕面積×特殊ブロック厚";
        // The quantity is computed in place with 体積計算 and not stored. The same call is repeated
        // for both rows' 計算値, so all three places must be changed together.
        string _特B_Coこわしコンクリートこわし工_式2 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×" +
                                       $"{特B厚.ConvertTo3DP_Str_計算用()}＝" +
                                       $"{計算Util.体積計算(計算諸元.舗装版破砕面積, 特B厚).ConvertTo3DP_Str_計算用()}";
        // Keys specific to the special block keep these rows apart from the plain Co rows, even
        // though the タイプ text is the same.
        list.Add(new 舗装版破砕工()
        {
          Key = CommonConst.計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし工,
          タイプ = "Coこわし" + System.Environment.NewLine + "コンクリートこわし工",
          計算式_文字 = _特B_Coこわしコンクリートこわし工_式1,
          計算式_数式 = _特B_Coこわしコンクリートこわし工_式2,
          式 = _特B_Coこわしコンクリートこわし工_式1 + System.Environment.NewLine + _特B_Coこわしコンクリートこわし工_式2,
          計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 特B厚).ConvertTo3DP_Str_計算用(),
          単位 = _Coこわしコンクリートこわし工の単位and単価CIVILコード.単位,
          単価 = _Coこわしコンクリートこわし工の単位and単価CIVILコード.単価コード,
          単価名称 = 単価Util.単価名称の取得(_Coこわしコンクリートこわし工の単位and単価CIVILコード.CIVILコード),
          単価区分 = 単価区分判定(item.単価区分CODE),
          施工区分 = 施工区分判定(item.施工区分CODE),
          CIVILコード = _Coこわしコンクリートこわし工の単位and単価CIVILコード.CIVILコード,
        });

        //アスコン等処分工
        list.Add(new 舗装版破砕工()
        {
          Key = CommonConst.計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし_アスコン等処分工,
          タイプ = "Co処分",
          計算式_文字 = "アスコン等処分工＝Coこわし量",
          計算式_数式 = string.Empty,
          式 = "アスコン等処分工＝Coこわし量",
          計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 特B厚).ConvertTo3DP_Str_計算用(),
          単価区分 = 単価区分判定(item.単価区分CODE),
          施工区分 = 施工区分判定(item.施工区分CODE),
          単位 = _Co処分アスコン等処分工の単位and単価CIVILコード.単位,
          単価 = _Co処分アスコン等処分工の単位and単価CIVILコード.単価コード,
          単価名称 = 単価Util.単価名称の取得(_Co処分アスコン等処分工の単位and単価CIVILコード.CIVILコード),
          CIVILコード = _Co処分アスコン等処分工の単位and単価CIVILコード.CIVILコード,
        });
      }

      //インターロッキング部
      if (舗装Util.Is表基層にILB含む(item.舗装構成, item.舗装_復旧方法CODE))
      {
        // The same pattern as the special block section, using the interlocking thickness instead.
        var _Coこわしコンクリートこわし工の単位and単価CIVILコード = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);

        //args：値,厚み,タイプ,計算タイプ
        var _Co処分アスコン等処分工の単位and単価CIVILコード = 単価Util.単価情報の取得_アスコン等処分工("Co", item.単価区分CODE, item.施工区分CODE);

        // Feeds the formula text and both rows' 計算値 through repeated 体積計算 calls with the same
        // arguments.
        decimal インターロッキング厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.舗装_復旧方法CODE);

        string _Coこわしコンクリートこわし工_式1 = "舗装版破砕面積×インターロッキング厚";
        string _Coこわしコンクリートこわし工_式2 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×" +
                                  $"{インターロッキング厚.ConvertTo3DP_Str_計算用()}＝" +
          $"{計算Util.体積計算(計算諸元.舗装版破砕面積, インターロッキング厚).ConvertTo3DP_Str_計算用()}";

        // Interlocking breaking row. Its price comes from the same concrete-breaking lookup as the
        // special block.
        list.Add(new 舗装版破砕工()
        {
          Key = CommonConst.計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし工,
          タイプ = "Coこわし" + System.Environment.NewLine + "コンクリートこわし工",
          計算式_文字 = _Coこわしコンクリートこわし工_式1,
          計算式_数式 = _Coこわしコンクリートこわし工_式2,
          式 = _Coこわしコンクリートこわし工_式1 + System.Environment.NewLine + _Coこわしコンクリートこわし工_式2,
          計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, インターロッキング厚).ConvertTo3DP_Str_計算用(),
          単位 = _Coこわしコンクリートこわし工の単位and単価CIVILコード.単位,
          単価 = _Coこわしコンクリートこわし工の単位and単価CIVILコード.単価コード,
          単価名称 = 単価Util.単価名称の取得(_Coこわしコンクリートこわし工の単位and単価CIVILコード.CIVILコード),
          単価区分 = 単価区分判定(item.単価区分CODE),
          施工区分 = 施工区分判定(item.施工区分CODE),
          CIVILコード = _Coこわしコンクリートこわし工の単位and単価CIVILコード.CIVILコード,
        });

        //アスコン等処分工
        list.Add(new 舗装版破砕工()
        {
          Key = CommonConst.計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし_アスコン等処分工,
          タイプ = "Co処分",
          計算式_文字 = "アスコン等処分工＝Coこわし量",
          計算式_数式 = string.Empty,
          式 = "アスコン等処分工＝Coこわし量",
          計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, インターロッキング厚).ConvertTo3DP_Str_計算用(),
          単価区分 = 単価区分判定(item.単価区分CODE),
          施工区分 = 施工区分判定(item.施工区分CODE),
          単位 = _Co処分アスコン等処分工の単位and単価CIVILコード.単位,
          単価 = _Co処分アスコン等処分工の単位and単価CIVILコード.単価コード,
          単価名称 = 単価Util.単価名称の取得(_Co処分アスコン等処分工の単位and単価CIVILコード.CIVILコード),
          CIVILコード = _Co処分アスコン等処分工の単位and単価CIVILコード.CIVILコード,
        });
      }

      //L形部舗装版破砕工
      if (item.桝の種類CODE == 1 || item.桝の種類CODE == 2 || item.桝の種類CODE == 8 || item.桝の種類CODE == 9)
      {
        // Same 桝の種類CODE and L形こわしCODE test as the 舗装部 label, so the L形部 label and its rows are
        // added only in the same cases.
        if (item.L形側溝_L形こわしCODE == 1)
        {
          //L形部
          list.Add(new 舗装版破砕工() { 式 = "L形部", 変更不可行フラグ = true, });

          //"Co有筋" or "Co"
          var updown = 舗装Util.Is表基層に有筋Co含む(item.舗装構成, item.舗装_復旧方法CODE) ? "Co有筋" : "Co";
          // This one price result is reused for both the block breaking row and the base-concrete
          // breaking row below.
          var _ブロックこわしコンクリートこわし工の単位and単価CIVILコード = 単価Util.単価情報の取得_コンクリートこわし工(item.単価区分CODE, item.施工区分CODE);
          // Disposal for both L-shaped rows is priced with the kind key chosen on the previous
          // line, so reinforced concrete in the paving changes the L形 disposal price too.
          var _Co処分アスコン等処分工の単位and単価CIVILコード = 単価Util.単価情報の取得_アスコン等処分工(updown, item.単価区分CODE, item.施工区分CODE);

          //ブロックこわしコンクリートこわし工
          decimal _ブロックこわしコンクリートこわし工の重量 = 計算Util.面積計算(計算諸元.L形面積, 計算諸元.L形側溝_ブロック厚);
          // The L形 quantities use L形面積 from the calculation inputs, not the paving breaking area.
          var _ブロックこわしコンクリートこわし工の計算式_文字 = $"L形破砕面積×ブロック厚";
          // The result figure here is written straight from the decimal, while the area and
          // thickness go through ConvertTo3DP_Str_計算用.
          var _ブロックこわしコンクリートこわし工の計算式_数式 =
            $"{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}×{計算諸元.L形側溝_ブロック厚.ConvertTo3DP_Str_計算用()}＝{_ブロックこわしコンクリートこわし工の重量}";
          // Block breaking row. Its 計算値 is the formatted value of the same decimal shown in the
          // formula.
          list.Add(new 舗装版破砕工()
          {
            Key = CommonConst.計算Key.舗装版破砕工_L形部_ブロックこわしコンクリートこわし工,
            タイプ = "ブロックこわし" + System.Environment.NewLine + "コンクリートこわし工",
            計算式_文字 = _ブロックこわしコンクリートこわし工の計算式_文字,
            計算式_数式 = _ブロックこわしコンクリートこわし工の計算式_数式,
            式 = _ブロックこわしコンクリートこわし工の計算式_文字 + System.Environment.NewLine + _ブロックこわしコンクリートこわし工の計算式_数式,
            計算値 = _ブロックこわしコンクリートこわし工の重量.ConvertTo3DP_Str_計算用(),
            単位 = _ブロックこわしコンクリートこわし工の単位and単価CIVILコード.単位,
            単価 = _ブロックこわしコンクリートこわし工の単位and単価CIVILコード.単価コード,
            単価名称 = 単価Util.単価名称の取得(_ブロックこわしコンクリートこわし工の単位and単価CIVILコード.CIVILコード),
            単価区分 = 単価区分判定(item.単価区分CODE),
            施工区分 = 施工区分判定(item.施工区分CODE),
            CIVILコード = _ブロックこわしコンクリートこわし工の単位and単価CIVILコード.CIVILコード,
          });

          //アスコン等処分工
          string _ブロックこわしコンクリートこわし工_アスコン等処分工_計算式_文字 = $"アスコン等処分工＝Coこわし量";
          // The disposal quantity equals the block breaking quantity, so only label text is given
          // and the numeric formula is empty.
          list.Add(new 舗装版破砕工()
          {
            Key = CommonConst.計算Key.舗装版破砕工_L形部_ブロックこわしコンクリートこわし工_Co処分,
            タイプ = "Co処分",
            計算式_文字 = _ブロックこわしコンクリートこわし工_アスコン等処分工_計算式_文字,
            計算式_数式 = string.Empty,
            式 = _ブロックこわしコンクリートこわし工_アスコン等処分工_計算式_文字,
            計算値 = _ブロックこわしコンクリートこわし工の重量.ConvertTo3DP_Str_計算用(),
            単位 = _Co処分アスコン等処分工の単位and単価CIVILコード.単位,
            単価 = _Co処分アスコン等処分工の単位and単価CIVILコード.単価コード,
            単価名称 = 単価Util.単価名称の取得(_Co処分アスコン等処分工の単位and単価CIVILコード.CIVILコード),
            単価区分 = 単価区分判定(item.単価区分CODE),
            施工区分 = 施工区分判定(item.施工区分CODE),
            CIVILコード = _Co処分アスコン等処分工の単位and単価CIVILコード.CIVILコード,
          });

          //基礎Coこわしコンクリートこわし工
          if (item.L形側溝_L形こわしCODE == 1)
          {
            // Always true here, because the outer check already demanded L形こわしCODE 1. It uses L形面積
            // with the base-concrete thickness.
            decimal _基礎Coこわしコンクリートこわし工の重量 = 計算Util.面積計算(計算諸元.L形面積, 計算諸元.L形側溝_基礎Co厚);
            // Label text for the base-concrete row. The next string gives its numbers, with the
            // result again written straight from the decimal.
            var _基礎Coこわしコンクリートこわし工の計算式_文字 = $"L形部破砕面積×基礎Co厚";
            // Laid out as L形面積×基礎Co厚＝quantity.
            var _基礎Coこわしコンクリートこわし工の計算式_数式 =
              $"{計算諸元.L形面積.ConvertTo3DP_Str_計算用()}×{計算諸元.L形側溝_基礎Co厚.ConvertTo3DP_Str_計算用()}＝{_基礎Coこわしコンクリートこわし工の重量}";
            // Priced with the block breaking lookup from above, not a separate lookup. It gets its
            // own Key.
            list.Add(new 舗装版破砕工()
            {
              Key = CommonConst.計算Key.舗装版破砕工_L形部_基礎Coこわしコンクリートこわし工,
              タイプ = "基礎Coこわし" + System.Environment.NewLine + "コンクリートこわし工",
              計算式_文字 = _基礎Coこわしコンクリートこわし工の計算式_文字,
              計算式_数式 = _基礎Coこわしコンクリートこわし工の計算式_数式,
              式 = _基礎Coこわしコンクリートこわし工の計算式_文字 + System.Environment.NewLine + _基礎Coこわしコンクリートこわし工の計算式_数式,
              計算値 = _基礎Coこわしコンクリートこわし工の重量.ConvertTo3DP_Str_計算用(),
              単位 = _ブロックこわしコンクリートこわし工の単位and単価CIVILコード.単位,
              単価 = _ブロックこわしコンクリートこわし工の単位and単価CIVILコード.単価コード,
              単価名称 = 単価Util.単価名称の取得(_ブロックこわしコンクリートこわし工の単位and単価CIVILコード.CIVILコード),
              単価区分 = 単価区分判定(item.単価区分CODE),
              施工区分 = 施工区分判定(item.施工区分CODE),
              CIVILコード = _ブロックこわしコンクリートこわし工の単位and単価CIVILコード.CIVILコード,
            });

            // The disposal quantity equals the base-concrete breaking quantity, so only label text
            // is given.
            string _基礎Coこわしコンクリートこわし工_Co処分アスコン等処分工_計算式_文字 = $"アスコン等処分工＝Coこわし量";
            // Uses the same disposal price as the block disposal row, selected by the shared kind
            // key.
            list.Add(new 舗装版破砕工()
            {
              Key = CommonConst.計算Key.舗装版破砕工_L形部_基礎Coこわしコンクリートこわし工_Co処分,
              タイプ = "Co処分",
              計算式_文字 = _基礎Coこわしコンクリートこわし工_Co処分アスコン等処分工_計算式_文字,
              計算式_数式 = string.Empty,
              式 = _基礎Coこわしコンクリートこわし工_Co処分アスコン等処分工_計算式_文字,
              計算値 = _基礎Coこわしコンクリートこわし工の重量.ConvertTo3DP_Str_計算用(),
              単位 = _Co処分アスコン等処分工の単位and単価CIVILコード.単位,
              単価 = _Co処分アスコン等処分工の単位and単価CIVILコード.単価コード,
              単価名称 = 単価Util.単価名称の取得(_Co処分アスコン等処分工の単位and単価CIVILコード.CIVILコード),
              単価区分 = 単価区分判定(item.単価区分CODE),
              施工区分 = 施工区分判定(item.施工区分CODE),
              CIVILコード = _Co処分アスコン等処分工の単位and単価CIVILコード.CIVILコード,
            });
          }
        }
      }

      // Rows come back in build order: 舗装部 label, As, Co, special block, interlocking, then the
      // L形部 label and its rows.
      return list;
    }
    #endregion
  }
}
