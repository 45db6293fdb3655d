/*
 * Turns one JSON record into a ModelBaseMapped wrapper whose inner model is a 2D, 3D or pseudo-3D
 * variant, chosen by a numeric type code. The active flag decides the path. An inactive record
 * keeps a null inner model and gets only its ID, active flag and timestamp. An active record is
 * built from the nested model object, then receives the shared size fields and a preview image.
 */
using DraneNiaMappers.Models;
using Newtonsoft.Json.Linq;

namespace DraneNiaMappers.Mappers
{

    public class ModelJsonMapper : JsonMapperAbs<ModelBaseMapped>
    {
        public override ModelBaseMapped ToObject(string jsonString)
        {
            JObject allData = JObject.Parse(jsonString);

            ModelBaseMapped modelBaseResult = new ModelBaseMapped();

            IModelMapped modelResult = null;

            // Only the integer 1 counts as active; 0, 2 or any other number gives false, and the
            // nested model is then never read.
            bool isActive = allData[JsonKeys.Model.IModel.IsActive].Value<int>() == 1 ? true : false;

            if (isActive)
            {
                // The kind-specific fields and the size fields live in this nested object, not at
                // the top level of the record.
                JObject jsonModel = (JObject)allData[JsonKeys.Model.IModel.Model];

                // The integer type code is cast straight to the enum: 1 gives Model3D, 2 gives
                // Model2D and 5 gives ModelPseudo3D.
                ModelTypeMapped modelType = (ModelTypeMapped)jsonModel[JsonKeys.Model.IModel.Type].Value<int>();
                switch (modelType)
                {
                    case ModelTypeMapped.Model2D:
                        Model2DMapped tempModel2D = new Model2DMapped();
                        tempModel2D.TextureURL = jsonModel[JsonKeys.Model.Model2D.TextureURL].Value<string>();
                        modelResult = tempModel2D;
                        break;
                    case ModelTypeMapped.Model3D:
                        Model3DMapped tempModel3D = new Model3DMapped();
                        tempModel3D.Depth = jsonModel[JsonKeys.Model.Model3D.Depth].Value<int>();
                        tempModel3D.ModelFileURL = jsonModel[JsonKeys.Model.Model3D.ModelFileURL].Value<string>();
                        tempModel3D.TextureURL = jsonModel[JsonKeys.Model.Model3D.TextureURL].Value<string>();
                        modelResult = tempModel3D;
                        break;
                    case ModelTypeMapped.ModelPseudo3D:
                        ModelPs3DMapped tempModelPs3D = new ModelPs3DMapped();
                        tempModelPs3D.Type = modelType;
                        tempModelPs3D.Depth = jsonModel[JsonKeys.Model.ModelPs3D.Depth].Value<int>();
                        tempModelPs3D.LeftTextureURL = jsonModel[JsonKeys.Model.ModelPs3D.LeftTextureURL].Value<string>();
                        tempModelPs3D.RightTextureURL = jsonModel[JsonKeys.Model.ModelPs3D.RightTextureURL].Value<string>();
                        tempModelPs3D.TopTextureURL = jsonModel[JsonKeys.Model.ModelPs3D.TopTextureURL].Value<string>();
                        tempModelPs3D.BottomTextureURL = jsonModel[JsonKeys.Model.ModelPs3D.BottomTextureURL].Value<string>();
                        tempModelPs3D.FrontTextureURL = jsonModel[JsonKeys.Model.ModelPs3D.FrontTextureURL].Value<string>();
                        tempModelPs3D.RearTextureURL = jsonModel[JsonKeys.Model.ModelPs3D.RearTextureURL].Value<string>();
                        modelResult = tempModelPs3D;
                        break;
                    default:
                        break;
                }
                // Height and Width are shared by all kinds, so they are read once after the
                // switch, from the nested model object.
                modelResult.Height = jsonModel[JsonKeys.Model.IModel.Height].Value<int>();
                modelResult.Width = jsonModel[JsonKeys.Model.IModel.Width].Value<int>();
                // Unlike height and width, the preview image is read from the top-level record,
                // next to the active flag.
                modelResult.PreviewImg = allData[JsonKeys.Model.IModel.PreviewImg].Value<string>();
            }
            // These three fields are filled for active and inactive records alike, so an inactive
            // record still carries its ID and timestamp.
            modelBaseResult.ID = allData[JsonKeys.Attribute.ID].Value<int>();
            modelBaseResult.IsActive = isActive;
            modelBaseResult.Ts = allData[JsonKeys.Attribute.Information.Ts].Value<int>();
            modelBaseResult.model = modelResult;


            return modelBaseResult;
        }
    }
}
